using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraLayout;
using PriteTra.UI;
using VCLib.Client;
using PriteTra.Client;
using VCLib.Classes.Expressions;
using VCLib.Expressions;
using VCLib.Entities;
using FIES.Entities;
using PriteTra.Entities;

namespace FIES.Client
{
    /// <summary>
    /// Edit form for an employee: first name, patronymic and last name.
    /// </summary>
    public class WorkerForm : FIESDataForm
    {
       
        private IContainer components;

       
        private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;

        /// <summary>
        /// Patronymic of the employee.
        /// </summary>
        private PriteTra.UI.DbcTextBox FatherNameDbcTextBox;
        private Label FirstNameLabel;

        private Label FatherNameLabel;

        private Label LastNameLabel;

        private DbcTextBox LastNameDbcTextBox;
    }
}

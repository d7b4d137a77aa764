/*
 * Declares the controls of a FIESDataForm subclass: text boxes for first, father and last name,
 * each with a label, plus a components container.
 */
using System.Windows.Forms;
using System.ComponentModel;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
    public partial class WorkerForm : FIESDataForm
    {
       
        private IContainer components;

       
        private PriteTra.UI.DbcTextBox FirstNameDbcTextBox;

        private PriteTra.UI.DbcTextBox FatherNameDbcTextBox;
        private Label FirstNameLabel;

        private Label FatherNameLabel;

        private Label LastNameLabel;

        private DbcTextBox LastNameDbcTextBox;
    }
}

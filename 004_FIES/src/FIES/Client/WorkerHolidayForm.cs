/*
 * Declares the state and controls of a FIESDataForm subclass: begin and end date boxes, a worker
 * link box, a type combo box, a transfers group box holding a DbcDataGridView, and labels.
 */
using System.ComponentModel;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;

namespace FIES.Client
{
    public partial class WorkerHolidayForm : FIESDataForm
    {
        /// <summary>
        /// Set explicitly to false, which is also the default value for a bool.
        /// </summary>
        private bool internalUpdate = false;

        private IContainer components;

        
        private VCLibDateBox BeginDateFIESDateBox3;

        private VCLibDateBox EndDateFIESDateBox3;
        private Label BeginDateLabel;
        private Label EndDateLabel;
        private VCLibLinkBox WorkerFIESLinkBox;
        private Label WorkerLabel;
        private Label label2;
        private ComboBox TypeComboBox;
        private GroupBox TransfersGroupBox;
        private DbcDataGridView TransfersDataGrid;
    }
}

/*
 * Holds the controls of MoLicenseForm, a FIESDataForm that is a separate class from MoLicenceForm.
 * It declares F003MoVCLibLinkBox, N_DOCDbcTextBox, two VCLibDateBox fields and two DbcDataGridView
 * grids. Each grid has an add and a delete link label, and a TableLayoutPanel and five Panel
 * fields are also declared. Labels name the editors, and every field stays null until a control is
 * assigned to it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using System.Windows.Forms;
using System.Linq.Expressions;
using VCLib.Client;


namespace FIES.Client
{
    public partial class MoLicenseForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.VCLibLinkBox F003MoVCLibLinkBox;
        private PriteTra.UI.DbcTextBox N_DOCDbcTextBox;
        private PriteTra.UI.VCLibDateBox D_STARTVCLibDateBox;
        private PriteTra.UI.VCLibDateBox DATA_EVCLibDateBox;
        private System.Windows.Forms.Label F003MoLabel;
        private System.Windows.Forms.Label N_DOCLabel;
        private System.Windows.Forms.Label D_STARTLabel;
        private System.Windows.Forms.Label DATA_ELabel;
        private System.Windows.Forms.Label MoLicenseUslOksLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel delUslOklinkLabel;
        private System.Windows.Forms.LinkLabel addUslOklinkLabel;
        private System.Windows.Forms.LinkLabel delProflinkLabel;
        private System.Windows.Forms.LinkLabel addProflinkLabel;
        /// <summary>
        /// Both grid fields are DbcDataGridView from PriteTra.UIControls rather than list views
        /// from PriteTra.UI.
        /// </summary>
        private DbcDataGridView MoLicenseUslOksDataGrid;
        private DbcDataGridView profdbcDataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel5;
    }
}

/*
 * Holds the controls of PayListItemForm, a FIESDataForm: three VCLibLinkBox pickers, YFIESNumBox
 * and ValueFIESNumBox, combo boxes for month, item type and source, an info text box, and labels.
 * Each field stays null until a control is assigned to it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using VCLib.Client;

namespace FIES.Client
{
    public partial class PayListItemForm : FIESDataForm
    { 
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.VCLibLinkBox MoVCLibLinkBox;
        private PriteTra.UI.FIESNumBox YFIESNumBox;
        private PriteTra.UI.DbcComboBoxTbl ItemTypeDbcComboBoxTbl;
        private PriteTra.UI.FIESNumBox ValueFIESNumBox;
        private System.Windows.Forms.Label MoLabel;
        private System.Windows.Forms.Label YLabel;
        private System.Windows.Forms.Label MLabel;
        private System.Windows.Forms.Label ItemTypeLabel;
        private System.Windows.Forms.Label ValueLabel;
        /// <summary>
        /// MonthdbcComboBox is a DbcComboBoxTbl, a different control type from the numeric
        /// YFIESNumBox.
        /// </summary>
        private PriteTra.UI.DbcComboBoxTbl MonthdbcComboBox;
        private PriteTra.UI.VCLibLinkBox kosguLibLinkBox1;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox infoDbcTextBox;
        private PriteTra.UI.VCLibLinkBox uslokvcLibLinkBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcComboBoxTbl sourcedbcComboBoxTbl;
    }
}

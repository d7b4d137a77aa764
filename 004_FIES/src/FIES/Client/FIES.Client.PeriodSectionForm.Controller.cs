/*
 * Holds the controls of PeriodSectionForm, a FIESDataForm: begin and end date boxes, name and
 * alias text boxes, a priority FIESNumBox, a VCLibLinkBox, and a DbcListView2 of period sections.
 * It also declares a group box, a DbcBitCheckedListBox for periods, and labels, including label1,
 * whose name matches no editor.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using VCLib.Client;

namespace FIES.Client
{
    public partial class PeriodSectionForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.VCLibDateBox DateBeginVCLibDateBox;
        private PriteTra.UI.VCLibDateBox DateEndVCLibDateBox;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private PriteTra.UI.FIESNumBox PriorityFIESNumBox;
        private PriteTra.UI.DbcTextBox PeriodAliasDbcTextBox;
        private PriteTra.UI.VCLibLinkBox PeriodSectionVCLibLinkBox;
        private PriteTra.UI.DbcListView2 PeriodSectionsDbcListView2;
        private System.Windows.Forms.Label DateBeginLabel;
        private System.Windows.Forms.Label DateEndLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label PriorityLabel;
        private System.Windows.Forms.Label PeriodAliasLabel;
        private System.Windows.Forms.Label PeriodSectionLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcBitCheckedListBox PeriodsBitCheckedListBox;
    }
}

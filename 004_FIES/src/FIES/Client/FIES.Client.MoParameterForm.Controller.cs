/*
 * Holds the controls of MoParameterForm, a FIESDataForm: a name text box with its label, and
 * settingsTabControl with four TabPage fields. It also has three VCLibListView lists, each with an
 * add and a delete link label, six column headers, four panels, an access-type combo box, and a
 * DbcFilterEditor. Each field is only a reference and stays null until a control is assigned to
 * it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;
using VCLib.Client;

namespace FIES.Client
{
    public partial class MoParameterForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.TabControl settingsTabControl;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.LinkLabel AddLinkLabel;
        private System.Windows.Forms.LinkLabel DelLinkLabel;
        private VCLibListView sectionsListView;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        /// <summary>
        /// Unlike the other three TabPage fields, this one is not named in the tabPageN pattern.
        /// </summary>
        private System.Windows.Forms.TabPage parameterGroups;
        private System.Windows.Forms.LinkLabel parameterGroupAdd;
        private System.Windows.Forms.LinkLabel parameterGroupDel;
        private VCLibListView parameterGroupsListView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel4;
        private PriteTra.UI.DbcComboBoxTbl AccessTypeDbcComboBoxTbl;
        private VCLibListView AccessVcLibListView;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.LinkLabel AccessAddLinkLabel;
        private System.Windows.Forms.LinkLabel AccessDelLinkLabel;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// A DbcFilterEditor, whereas ListsSettingForm and MeetingRuleForm use plain FilterEditor.
        /// </summary>
        private DbcFilterEditor isParamEditableLexemFilterEditor;
    }
}

/*
 * Holds the controls of ListsSettingForm, a FIESDataForm: name and context text boxes, a link box,
 * a multi-select check box, a state combo box, a user-groups list view, two FilterEditor
 * instances, and a TabControl with two TabPage fields, plus labels, link labels and a group box.
 * Every field stays null until a control is assigned to it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;


namespace FIES.Client
{
    public partial class ListsSettingForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox NamedbcTextBox;
        /// <summary>
        /// DbcListView comes from PriteTra.UIControls, not from PriteTra.UI like the text, check
        /// and combo boxes.
        /// </summary>
        private DbcListView UserGroupsDbcListView;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private FilterEditor filterEditor1;
        private PriteTra.UI.DbcLinkBox2 EntityIesLinkBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        /// <summary>
        /// A second, independent FilterEditor field of the same type as filterEditor1.
        /// </summary>
        private FilterEditor filterEditor2;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcCheckBox MultiSelectCheckBox;
        private PriteTra.UI.DbcTextBox ContextDbcTextBox;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private PriteTra.UI.DbcComboBoxTbl StateDbcComboBoxTbl;
    }
}

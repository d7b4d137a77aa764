/*
 * Holds the controls of PlanParameterForm, a FIESDataForm: text boxes for parameter name, display
 * group path and alias, a DbcNumBox for order, three FIESLinkBox pickers, five check boxes, and
 * two DbcBitCheckedListBox fields. It also has settingsTabControl with four TabPage fields, two
 * FilterEditor instances, and a VCLibListView of sections with add and delete link labels. Every
 * field stays null until a control is assigned to it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;

namespace FIES.Client
{
    public partial class PlanParameterForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label ORGLabel;
        /// <summary>
        /// Same name and type, DbcNumBox, as in PayParametrGroupForm and PlanLimitTypeForm, but
        /// each form class holds its own instance.
        /// </summary>
        private PriteTra.UI.DbcNumBox ParamOrderVCLibNumBox;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.DbcCheckBox IsMainDbcCheckBox;
        private PriteTra.UI.DbcTextBox paramNamedbcTextBox;
        private System.Windows.Forms.Label label3;
        private FilterEditor conditionFilter;
        private System.Windows.Forms.TabControl settingsTabControl;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.LinkLabel AddLinkLabel;
        private System.Windows.Forms.LinkLabel DelLinkLabel;
        private VCLibListView sectionsListView;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private PriteTra.UI.DbcTextBox displayGroupPathdbcTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private PriteTra.UI.DbcTextBox aliasTextBox;
        private PriteTra.UI.FIESLinkBox parentLinkBox;
        private System.Windows.Forms.Label label5;
        private PriteTra.UI.FIESLinkBox dependfiesLinkBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabPage3;
        /// <summary>
        /// Named round_dbcFilterEditor but typed as a plain FilterEditor, not as DbcFilterEditor.
        /// </summary>
        private FilterEditor round_dbcFilterEditor;
        private PriteTra.UI.FIESLinkBox ageGroupfiesLinkBox;
        private System.Windows.Forms.Label label7;
        private PriteTra.UI.DbcCheckBox activedbcCheckBox;
        private System.Windows.Forms.TabPage tabPage4;
        private PriteTra.UI.DbcCheckBox MonthEditdbcCheckBox;
        private PriteTra.UI.DbcCheckBox YearEditdbcCheckBox;
        private PriteTra.UI.DbcCheckBox showInProtocoldbcCheckBox;
        private PriteTra.UI.DbcBitCheckedListBox FlagsDbcBitCheckedListBox;
        private PriteTra.UI.DbcBitCheckedListBox paramTypeDbcBitCheckedListBox;
    }
}

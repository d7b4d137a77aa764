/*
 * Holds PlanSectionForm state, a FIESDataForm: an _internalUpdates flag, plus controls for begin
 * and end dates, name, section level, alias and code path, and a Button. It also has a
 * DbcRadioGroupPanel with two DbcRadioButton fields, a DbcFilterEditor, an AttributesTreeControl,
 * a Splitter, panels, a DbcBitCheckedListBox, and an entities FIESLinkBox.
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
    public partial class PlanSectionForm : FIESDataForm
    {
        #region Fields

        /// <summary>
        /// Starts false; the explicit initializer gives the same value a bool field gets by
        /// default.
        /// </summary>
        private bool _internalUpdates = false;

        #endregion

        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.VCLibDateBox DateBeginVCLibDateBox;
        private PriteTra.UI.VCLibDateBox DateEndVCLibDateBox;
        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private PriteTra.UI.FIESNumBox SectionLevelFIESNumBox;
        private System.Windows.Forms.Label EntitiesLabel;
        private System.Windows.Forms.Label DateBeginLabel;
        private System.Windows.Forms.Label DateEndLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label SectionLevelLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private PriteTra.UI.DbcTextBox aliasdbcTextBox;
        private PriteTra.UI.DbcTextBox CodePathTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button CodePathButton;
        /// <summary>
        /// Its two DbcRadioButton fields, filterRadioButton and sectionDependSettingsRadioButton,
        /// are declared right after it.
        /// </summary>
        private DbcRadioGroupPanel sectionDependTypePanel;
        private DbcRadioButton filterRadioButton;
        private DbcRadioButton sectionDependSettingsRadioButton;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Panel filterSettingPanel;
        private System.Windows.Forms.Splitter splitter1;
        private DbcFilterEditor dependencyFilterEditor;
        private System.Windows.Forms.Panel parametersGroupBox;
        private AttributesTreeControl planItemAttributesTreeControl;
        private PriteTra.UI.DbcBitCheckedListBox dbcBitCheckedListBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Panel panelVisibilityFlags;
        private PriteTra.UI.FIESLinkBox entitiesLinkBox;
    }
}

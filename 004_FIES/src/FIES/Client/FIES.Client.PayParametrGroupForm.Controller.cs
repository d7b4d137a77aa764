/*
 * Holds the controls of PayParametrGroupForm, a FIESDataForm: text boxes for name and parameter
 * name, an is-main check box, a DbcNumBox for order, a FIESLinkBox for the main parameter, and a
 * depend-type combo box. It also has a group-path VCLibListView with four declared column headers
 * and add and delete link labels.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class PayParametrGroupForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox NameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.LinkLabel AddLinkLabel;
        private System.Windows.Forms.LinkLabel DelLinkLabel;
        private VCLibListView groupPathsListView;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private PriteTra.UI.DbcTextBox paramNamedbcTextBox;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcCheckBox IsMainDbcCheckBox;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Despite its VCLibNumBox name, the field's type is DbcNumBox.
        /// </summary>
        private PriteTra.UI.DbcNumBox ParamOrderVCLibNumBox;
        private PriteTra.UI.FIESLinkBox mainParametrLinkBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label ORGLabel;
        private PriteTra.UI.DbcComboBoxTbl dependTypeDbcComboBox;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
    }
}

/*
 * Holds the controls of MonitoringPeriodCloseSettingForm, a FIESDataForm: an active check box, a
 * math-operation-type combo box, and two DbcLinkBox2 pickers. It also has two pairs of item-type
 * and payment-source combo boxes, one pair named as filters, a DbcFilterEditor, a group box, three
 * panels and labels.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using PriteTra.UIControls.Filter;

namespace FIES.Client
{
    public partial class MonitoringPeriodCloseSettingForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcCheckBox IsActiveDbcCheckBox;
        private PriteTra.UI.DbcComboBoxTbl MathOperationTypeDbcComboBoxTbl;
        private System.Windows.Forms.Label ItemTypeLabel;
        private System.Windows.Forms.Label PaymentSourceLabel;
        private System.Windows.Forms.Label MathOperationTypeLabel;
        /// <summary>
        /// The two Filter combo boxes are fields separate from itemTypeDbcComboBoxTbl and
        /// paymentSourceDbcComboBoxTbl, so each of the four can reference a different control.
        /// </summary>
        private PriteTra.UI.DbcComboBoxTbl itemTypeFilterDbcComboBoxTbl;
        private PriteTra.UI.DbcComboBoxTbl paymentSourceFilterDbcComboBoxTbl;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox groupBox1;
        private DbcFilterEditor payListItemsFilterDbcFilterEditor;
        private System.Windows.Forms.Panel panel3;
        private PriteTra.UI.DbcComboBoxTbl paymentSourceDbcComboBoxTbl;
        private PriteTra.UI.DbcLinkBox2 MedicalTermsDbcLinkBox;
        private PriteTra.UI.DbcComboBoxTbl itemTypeDbcComboBoxTbl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcLinkBox2 KosguDbcLinkBox;
        private System.Windows.Forms.Label label4;
    }
}

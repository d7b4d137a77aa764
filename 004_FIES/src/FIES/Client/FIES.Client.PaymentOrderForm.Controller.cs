/*
 * Holds the controls of PaymentOrderForm, a FIESDataForm: a VCLibDateBox for the order date, text
 * boxes for number, receiver, purpose and contract details, and a FIESNumBox for the payment sum,
 * each paired with a Label.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using System.Windows.Forms;

namespace FIES.Client
{
    public partial class PaymentOrderForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.VCLibDateBox OrderDateVCLibDateBox;
        private PriteTra.UI.DbcTextBox NumberDbcTextBox;
        private PriteTra.UI.DbcTextBox PaymentReceiverDbcTextBox;
        private PriteTra.UI.FIESNumBox PaymentSumFIESNumBox;
        private PriteTra.UI.DbcTextBox PurposeDbcTextBox;
        private PriteTra.UI.DbcTextBox ContractDetailsDbcTextBox;
        private System.Windows.Forms.Label OrderDateLabel;
        private System.Windows.Forms.Label NumberLabel;
        private System.Windows.Forms.Label PaymentReceiverLabel;
        private System.Windows.Forms.Label PaymentSumLabel;
        private System.Windows.Forms.Label PurposeLabel;
        private System.Windows.Forms.Label ContractDetailsLabel;
    }
}

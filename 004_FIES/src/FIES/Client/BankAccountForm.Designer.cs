using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using PriteTra.UI;
using System.ComponentModel;
using VCLib.Common;
using VCLib.Client;

namespace FIES.Client {
    public partial class BankAccountForm : FIESDataForm {
        private System.ComponentModel.IContainer components;

        private PriteTra.UI.VCLibLinkBox MoVCLibLinkBox;
        private PriteTra.UI.VCLibLinkBox BankVCLibLinkBox;
        private PriteTra.UI.DbcTextBox AccountNumberDbcTextBox;
        private PriteTra.UI.DbcComboBoxTbl PaymentSourceDbcComboBoxTbl;
        private System.Windows.Forms.Label MoLabel;
        private System.Windows.Forms.Label BankLabel;
        private System.Windows.Forms.Label AccountNumberLabel;
        private System.Windows.Forms.Label PaymentSourceLabel;
    }
}

using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using FIES.Client.Localization;
using FIES.Client.Services;
using FIES.Metadata;
using FIES.UICommon;
using PriteTra.Data.SqlClient;
using PriteTra.DataControllers;
using PriteTra.UI;
using System.ComponentModel;
using VCLib.Common;
using VCLib.Common.ViewsSettings;
using VCLib.Client;
using VCLib.Client.Content;
using VCLib.Expressions;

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

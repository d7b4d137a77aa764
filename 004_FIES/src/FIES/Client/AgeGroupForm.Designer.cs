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
    public partial class AgeGroupForm : FIESDataForm {
        private System.ComponentModel.IContainer components;

        private PriteTra.UI.DbcTextBox NameDbcTextBox;
        private System.Windows.Forms.Label NameLabel;
        private PriteTra.UI.DbcTextBox aliasdbcTextBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label PriorityLabel;
        private FIESNumBox PriorityFIESNumBox;
    }
}

using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using PriteTra.UI;
using System.ComponentModel;
using VCLib.Common;
using VCLib.Client;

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

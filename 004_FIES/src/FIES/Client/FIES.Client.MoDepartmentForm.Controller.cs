/*
 * Holds the controls of MoDepartmentForm, a FIESDataForm: text boxes for name, address and code,
 * and three DbcListView2 lists. The form also has labels, three add/delete pairs of LinkLabels,
 * and a TableLayoutPanel with two Panel fields. Each field is only a reference and stays null
 * until a control is assigned to it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;

namespace FIES.Client
{
    public partial class MoDepartmentForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private PriteTra.UI.DbcListView2 licListView2;
        private System.Windows.Forms.Label LicensesLabel;
        /// <summary>
        /// ProfilAddlinkLabel and ProfilDellinkLabel form one add/delete pair of LinkLabels; the
        /// uslOk and license pairs have the same shape.
        /// </summary>
        private System.Windows.Forms.LinkLabel ProfilAddlinkLabel;
        private System.Windows.Forms.LinkLabel ProfilDellinkLabel;
        private System.Windows.Forms.Label Profillabel;
        private PriteTra.UI.DbcListView2 ProfildbcListView2;
        private System.Windows.Forms.LinkLabel uslOkAddlinkLabel;
        private System.Windows.Forms.LinkLabel uslOklinkDelLabel;
        private System.Windows.Forms.Label VMPlabel;
        private PriteTra.UI.DbcListView2 VMPdbcListView2;
        private PriteTra.UI.DbcTextBox NamedbcTextBox;
        private System.Windows.Forms.Label Namelabel;
        private PriteTra.UI.DbcTextBox AddressdbcTextBox;
        private System.Windows.Forms.Label Addresslabel;
        private PriteTra.UI.DbcTextBox DepartCodDbcTextBox;
        private System.Windows.Forms.Label CodeLabel;
        private System.Windows.Forms.LinkLabel linkLicenseLabelAdd;
        private System.Windows.Forms.LinkLabel linkLicenseLabelDel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
    }
}

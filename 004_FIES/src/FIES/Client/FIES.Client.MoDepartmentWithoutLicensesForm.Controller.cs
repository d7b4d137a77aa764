/*
 * Holds the controls of MoDepartmentWithoutLicensesForm, a FIESDataForm. It has text boxes for
 * name, code and short name, fam_dbcTextBox, im_dbcTextBox and ot_dbcTextBox, and a phone box. It
 * also declares an FIESLinkBox, a FIESDateBox3, a FIESNumBox, a DbcComboBoxTbl, an addresses-path
 * VCLibListView with one declared column, and link labels, with labels for most editors. Each
 * field stays null until a control is assigned to it.
 */
using VCLib.Patterns.Client;
using VCLib.Patterns.Client.DataEntryForm;
using PriteTra.UIControls;
using PriteTra.UIControls.GridListControl;
using PriteTra.UIControls.Forms;
using VCLib.Client;

using VCLib;

namespace FIES.Client
{
    public partial class MoDepartmentWithoutLicensesForm : FIESDataForm
    {
        /// <summary>
        /// Components added to this IContainer are disposed when it is disposed.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label LicensesLabel;
        private PriteTra.UI.DbcTextBox NamedbcTextBox;
        private System.Windows.Forms.Label Namelabel;
        private PriteTra.UI.DbcTextBox DepartCodDbcTextBox;
        private System.Windows.Forms.Label CodeLabel;
        private System.Windows.Forms.LinkLabel linkLicenseLabelAdd;
        private System.Windows.Forms.LinkLabel linkLicenseLabelDel;
        private VCLibListView adressesPathsListView;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private PriteTra.UI.FIESLinkBox moLinkBox;
        private System.Windows.Forms.Label label5;
        private PriteTra.UI.DbcTextBox shortName_dbcTextBox;
        private System.Windows.Forms.Label label1;
        private PriteTra.UI.DbcTextBox fam_dbcTextBox;
        private System.Windows.Forms.Label label2;
        private PriteTra.UI.DbcTextBox im_dbcTextBox;
        private System.Windows.Forms.Label label3;
        private PriteTra.UI.DbcTextBox ot_dbcTextBox;
        private System.Windows.Forms.Label label4;
        private PriteTra.UI.DbcTextBox phone_dbcTextBox;
        private System.Windows.Forms.Label label6;
        /// <summary>
        /// Uses FIESDateBox3, not the VCLibDateBox type that most of the other forms shown use for
        /// dates.
        /// </summary>
        private PriteTra.UI.FIESDateBox3 editDateBox3;
        private System.Windows.Forms.Label D_BEGINLabel;
        private System.Windows.Forms.Label FundingAmountLabel;
        private PriteTra.UI.FIESNumBox populationFIESNumBox;
        private System.Windows.Forms.Label ORGLabel;
        private PriteTra.UI.DbcComboBoxTbl deptypeDbcComboBoxTbl;
    }
}

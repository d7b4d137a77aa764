/*
 * Declares the controls of an edit form for a single record and keeps its filter panel switched
 * off. Scalar values are edited through data-bound text boxes, check boxes, date boxes, combo
 * boxes and link boxes spread over several tab pages. Repeating child data sits in DbcListView2
 * lists, most of them paired with an add and a delete link label. The Commands override hands the
 * form host the _commands collection, so the commands placed there are the ones the form exposes.
 */
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using DevExpress.XtraGrid.Columns;
using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace FIES.Client
{
  public partial class F003MoForm : FIESDataForm
  {
    /// <summary>
    /// Container for designer-created components that must be disposed along with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.TabPage AddTabPage;
    private PriteTra.UI.DbcCheckBox isUseSigndbcCheckBox;
    private PriteTra.UI.DbcCheckBox fondHolderdbcCheckBox;
    private PriteTra.UI.DbcTextBox MoNumberdbcTextBox;
    private System.Windows.Forms.Label label8;
    private System.Windows.Forms.Label label3;
    private PriteTra.UI.FIESLinkBox rajonLinkBox;
    private PriteTra.UI.DbcCheckBox IsActiveCheckBox;
    private System.Windows.Forms.TabPage MainTabPage;
    private PriteTra.UI.FIESLinkBox MOTypeiesLinkBox;
    private System.Windows.Forms.Label label6;
    private PriteTra.UI.DbcTextBox MCodDbcTextBox;
    private PriteTra.UI.DbcTextBox TF_OKATODbcTextBox;
    private PriteTra.UI.DbcTextBox NAM_MOPDbcTextBox;
    private PriteTra.UI.DbcTextBox NAME_EDbcTextBox;
    private PriteTra.UI.DbcTextBox NAM_MOKDbcTextBox;
    private PriteTra.UI.DbcTextBox INNDbcTextBox;
    private PriteTra.UI.DbcTextBox OGRNDbcTextBox;
    private PriteTra.UI.DbcTextBox WWWDbcTextBox;
    private PriteTra.UI.DbcTextBox KPPDbcTextBox;
    private PriteTra.UI.DbcTextBox INDEX_JDbcTextBox;
    private PriteTra.UI.DbcTextBox E_MAILDbcTextBox;
    private PriteTra.UI.DbcTextBox ADDR_JDbcTextBox;
    private PriteTra.UI.DbcTextBox FAXDbcTextBox;
    private PriteTra.UI.DbcTextBox PHONEDbcTextBox;
    private PriteTra.UI.DbcTextBox OT_RUKDbcTextBox;
    private PriteTra.UI.DbcTextBox IM_RUKDbcTextBox;
    private PriteTra.UI.DbcTextBox FAM_RUKDbcTextBox;
    private System.Windows.Forms.Label label5;
    private System.Windows.Forms.Label TF_OKATOLabel;
    /// <summary>
    /// Dates on the main tab use the custom FIESDateBox3 control, which carries its own
    /// DataControlConnector; LevelDateTimePicker further down is a plain WinForms picker instead.
    /// </summary>
    private PriteTra.UI.FIESDateBox3 D_EDITIESDateBox3;
    private System.Windows.Forms.Label D_EDITLabel;
    private System.Windows.Forms.Label NAM_MOPLabel;
    private PriteTra.UI.FIESDateBox3 DUVEDIESDateBox3;
    private System.Windows.Forms.Label DUVEDLabel;
    private System.Windows.Forms.Label NAM_MOKLabel;
    private System.Windows.Forms.Label NAME_ELabel;
    private System.Windows.Forms.Label INNLabel;
    private PriteTra.UI.FIESDateBox3 D_ENDIESDateBox3;
    private System.Windows.Forms.Label D_ENDLabel;
    private System.Windows.Forms.Label OGRNLabel;
    private PriteTra.UI.FIESDateBox3 D_BEGINIESDateBox3;
    private System.Windows.Forms.Label D_BEGINLabel;
    private System.Windows.Forms.Label KPPLabel;
    private System.Windows.Forms.Label WWWLabel;
    private System.Windows.Forms.Label INDEX_JLabel;
    private System.Windows.Forms.Label ADDR_JLabel;
    private System.Windows.Forms.Label E_MAILLabel;
    private System.Windows.Forms.Label OKOPFLabel;
    private PriteTra.UI.FIESLinkBox OKOPFIESLinkBox;
    private System.Windows.Forms.Label FAXLabel;
    private System.Windows.Forms.Label VEDPRILabel;
    private PriteTra.UI.FIESLinkBox VEDPRIIESLinkBox;
    private System.Windows.Forms.Label PHONELabel;
    private System.Windows.Forms.Label ORGLabel;
    /// <summary>
    /// Table-backed combo box; ORGLabel just above is its caption.
    /// </summary>
    private PriteTra.UI.DbcComboBoxTbl ORGDbcComboBoxTbl;
    private System.Windows.Forms.Label OT_RUKLabel;
    private System.Windows.Forms.Label FAM_RUKLabel;
    private System.Windows.Forms.Label IM_RUKLabel;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage LicenseTabPage;
    /// <summary>
    /// Add and delete link labels sit beside the list they change. The same pairing repeats for
    /// coefficients, payment accounts, groups, branches and files.
    /// </summary>
    private System.Windows.Forms.LinkLabel licenceAddLL;
    private System.Windows.Forms.LinkLabel licenceDelLL;
    private DbcListView2 licencesListView;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.LinkLabel coefAddLinkLabel;
    private System.Windows.Forms.LinkLabel coefDelLinkLabel;
    private DbcListView2 coefListView;
    private System.Windows.Forms.Label label4;
    private System.Windows.Forms.TabPage SettingsTabPage;
    private PriteTra.UI.DbcTextBox FreeFormTextBox;
    private System.Windows.Forms.Label label9;
    private System.Windows.Forms.Label label7;
    private PriteTra.UI.DbcComboBoxTbl moOwnershipTypeChkBox;
    private System.Windows.Forms.Label label1;
    /// <summary>
    /// Plain DateTimePicker with no connector of its own, unlike the FIESDateBox3 fields, so any
    /// binding for it has to be set up separately.
    /// </summary>
    private System.Windows.Forms.DateTimePicker LevelDateTimePicker;
    private DbcListView2 MoTypeDbcListView2;
    private System.Windows.Forms.TabPage infoTabPage;
    private System.Windows.Forms.Label label10;
    private DbcListView2 paymentAccountsdbcListView;
    private System.Windows.Forms.LinkLabel addAccountlinkLabel;
    private System.Windows.Forms.LinkLabel delAccountlinkLabel;
    private System.Windows.Forms.TabPage departmentsPage;
    private DbcListView2 departmentsPathsListView;
    /// <summary>
    /// ListView column headers belonging to one of the lists declared here.
    /// </summary>
    private System.Windows.Forms.ColumnHeader columnHeader1;
    private System.Windows.Forms.ColumnHeader columnHeader19;
    /// <summary>
    /// A second add/delete pair named for licences, separate from licenceAddLL and licenceDelLL
    /// declared above.
    /// </summary>
    private System.Windows.Forms.LinkLabel linkLicenseLabelAdd;
    private System.Windows.Forms.LinkLabel linkLicenseLabelDel;
    private System.Windows.Forms.LinkLabel addGrouplinkLabel;
    private System.Windows.Forms.LinkLabel delGrouplinkLabel;
    private DbcListView2 smoCoefGroupsdbcListView;
    private System.Windows.Forms.Label label11;
    private System.Windows.Forms.TabPage tabPage1;
    private DbcListView2 BranchesDbcListView2;
    private System.Windows.Forms.Panel panel3;
    private System.Windows.Forms.LinkLabel AddBranchLinkLabel;
    private System.Windows.Forms.LinkLabel DeleteBranchLinkLabel;
    /// <summary>
    /// File list, paired with linkLabelAddFile and linkLabelRemoveFile below.
    /// </summary>
    private DbcListView2 dbcListViewFiles;
    private System.Windows.Forms.Label label12;
    private System.Windows.Forms.LinkLabel linkLabelAddFile;
    private System.Windows.Forms.LinkLabel linkLabelRemoveFile;
    private System.Windows.Forms.Button createButton;

    /// <summary>
    /// Returns FilterPanelNotAvailable unconditionally, so any host that consults this property
    /// offers no filter panel for this form.
    /// </summary>
    public override FilterPanelAction FilterPanelAction
    {
      get
      {
        return FilterPanelAction.FilterPanelNotAvailable;
      }
    }

    /// <summary>
    /// Returns the _commands collection itself rather than a copy, so every caller sees the same
    /// instance and any later changes to it.
    /// </summary>
    public override CommandsCollection Commands
    {
      get
      {
        return this._commands;
      }
    }
  }
}

/*
 * Declares an input form with a date, number boxes for counts, sums and a coefficient, a
 * description, and two VCLibLinkBox references. It also has two check boxes, a NormDataGrid on a
 * second tab page, a next button and a warning label. The filter panel is switched off for this
 * form.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using PriteTra.UI;
using System.ComponentModel;

namespace FIES.Client
{
  public partial class TpCostForm : FIESDataForm
  {
    #region overrides
    /// <summary>
    /// Always returns FilterPanelNotAvailable, so no filter panel is offered here.
    /// </summary>
    public override FilterPanelAction FilterPanelAction
    {
      get { return FilterPanelAction.FilterPanelNotAvailable; }
    }
    #endregion overrides
    /// <summary>
    /// Container for designer components that are disposed with the form.
    /// </summary>
    private System.ComponentModel.IContainer components;
    private PriteTra.UI.VCLibDateBox TpDateVCLibDateBox;
    private PriteTra.UI.FIESNumBox PeopleCountFIESNumBox;
    private PriteTra.UI.FIESNumBox PeopleSumFIESNumBox;
    private PriteTra.UI.DbcTextBox DescrDbcTextBox;
    private PriteTra.UI.FIESNumBox TfomsSumFIESNumBox;
    private PriteTra.UI.VCLibLinkBox PlanPeriodVCLibLinkBox;
    private PriteTra.UI.VCLibLinkBox TpSourceVCLibLinkBox;
    private System.Windows.Forms.Label TpDateLabel;
    private System.Windows.Forms.Label PeopleCountLabel;
    private System.Windows.Forms.Label PeopleSumLabel;
    private System.Windows.Forms.Label DescrLabel;
    private System.Windows.Forms.Label TfomsSumLabel;
    private System.Windows.Forms.Label PlanPeriodLabel;
    private System.Windows.Forms.Label TpSourceLabel;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Panel panel2;
    private System.Windows.Forms.Button next_button;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage input_tabPage;
    private System.Windows.Forms.TabPage norm_tabPage;
    /// <summary>
    /// Custom grid placed on one of the two tab pages.
    /// </summary>
    private NormDataGrid normDataGrid;
    private System.Windows.Forms.Label label1;
    private PriteTra.UI.FIESNumBox regCoeffFiesNumBox;
    /// <summary>
    /// Two independent CheckBoxes rather than radio buttons, so both, either or neither can be
    /// checked.
    /// </summary>
    private System.Windows.Forms.CheckBox volumecheckBox;
    private System.Windows.Forms.CheckBox fincheckBox;
    private System.Windows.Forms.Label label2;
    private PriteTra.UI.FIESNumBox nszZpSumFIESNumBox;
    private System.Windows.Forms.Label AchtungLabel;
  }
}

/*
 * Declares a full cost form built around a DevExpress AdvBandedGridView. Its banded columns fall
 * into families that share a name prefix and end in _prev, _cur (some split into _cur_f and
 * _cur_r), _dx and similar suffixes, grouped under several GridBands. The columns use shared
 * repository editors for buttons, memo text, calculator input and plain text. Around the grid sit
 * header editors for dates, counts and sums, two DbcListView2 lists, an income panel with a
 * splitter, and link labels. The Commands override publishes _commands.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using FIES.Entities;
using PriteTra.UI;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VCLib.Common;
using VCLib.Client;

namespace FIES.Client
{
  public class TpCostFullForm : FIESDataForm
  {
    /// <summary>
    /// Both are set to null here. As readonly fields they can change only inside a constructor, so
    /// later code sees whatever the constructor left.
    /// </summary>
    private readonly System.Drawing.Bitmap upImage = null;
    private readonly System.Drawing.Bitmap downImage = null;
    /// <summary>
    /// Returned as is by the Commands override; it is null until assigned.
    /// </summary>
    private CommandsCollection _commands;
    /// <summary>
    /// A bool field starts false, so checks of this flag read false until something sets it.
    /// </summary>
    private bool firstrefresh;
    /// <summary>
    /// Reference to a TpCostItemProxy row; it is null until first assigned.
    /// </summary>
    private TpCostItemProxy lastFocusedRow;

    #region overrides
    public override CommandsCollection Commands
    {
      get { return _commands; }
    }
    #endregion overrides
    private System.ComponentModel.IContainer components;
    private PriteTra.UI.VCLibDateBox TpDateVCLibDateBox;
    private PriteTra.UI.FIESNumBox PeopleCountFIESNumBox;
    private PriteTra.UI.FIESNumBox PeopleSumFIESNumBox;
    private PriteTra.UI.DbcTextBox DescrDbcTextBox;
    private PriteTra.UI.FIESNumBox TfomsSumFIESNumBox;
    private PriteTra.UI.DbcNumBox SmoSumFIESNumBox;
    private PriteTra.UI.VCLibLinkBox PlanPeriodVCLibLinkBox;
    private PriteTra.UI.VCLibLinkBox TpSourceVCLibLinkBox;
    private System.Windows.Forms.Label TpDateLabel;
    private System.Windows.Forms.Label PeopleCountLabel;
    private System.Windows.Forms.Label PeopleSumLabel;
    private System.Windows.Forms.Label DescrLabel;
    private System.Windows.Forms.Label TfomsSumLabel;
    private System.Windows.Forms.Label SmoSumLabel;
    private System.Windows.Forms.Label PlanPeriodLabel;
    private System.Windows.Forms.Label TpSourceLabel;
    private System.Windows.Forms.Panel panel3;
    private DevExpress.XtraGrid.FIESGridControl gctrl;
    /// <summary>
    /// DevExpress repository items are editor templates. A column points at one, and the grid
    /// builds the actual cell editor from it, so one item can serve several columns.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit repositoryItemButtonEdit1;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit actionButtonEdit;
    private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit mzActionsButtons;
    private DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
    /// <summary>
    /// Numeric editor with a drop-down calculator.
    /// </summary>
    private DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit riCalcEdit;
    private DevExpress.XtraGrid.Columns.GridColumn actionColumn;
    private DevExpress.XtraGrid.Columns.GridColumn paramColumn;
    private DevExpress.XtraGrid.Columns.GridColumn reminderColumn;
    private DevExpress.XtraGrid.Columns.GridColumn parameterColumn;
    private DevExpress.XtraGrid.Columns.GridColumn smoColumn;
    private System.Windows.Forms.CheckBox prevCheckBox;
    private System.Windows.Forms.Label label1;
    private PriteTra.UI.FIESNumBox usumfiesNumBox;
    /// <summary>
    /// An AdvBandedGridView lets a band lay its columns out over several rows, unlike a plain
    /// BandedGridView.
    /// </summary>
    private DevExpress.XtraGrid.Views.BandedGrid.AdvBandedGridView advBandedGridView1;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn nameColumn;
    /// <summary>
    /// The pc_, vn_, v_, nfz_, of_ and f_ families each have a _prev and a _dx member alongside
    /// their _cur-based columns.
    /// </summary>
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn pc_prev;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn pc_cur;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn pc_dx;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vn_prev;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vn_cur_r;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vn_cur_f;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vn_dx;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn v_prev;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn v_cur;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn v_dx;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn nfz_prev;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn nfz_cur_f;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn nfz_cur_r;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn nfz_dx;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_prev;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_cur_f;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_in;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_cur_r;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_dx;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vmtr_cur;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_out;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn fnsz_cur;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f_prev;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f_cur;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn f_dx;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn orderColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit finEditor;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.LinkLabel sumAddlbl;
    private System.Windows.Forms.LinkLabel sumDellbl;
    /// <summary>
    /// sumDbcListView2 is the list that sumAddlbl and sumDellbl act on.
    /// </summary>
    private PriteTra.UI.DbcListView2 sumDbcListView2;
    private System.Windows.Forms.Panel panel4;
    private System.Windows.Forms.Label label3;
    private PriteTra.UI.DbcListView2 prevTPdbcListView;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_mbt;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn s_cur_r;
    private System.Windows.Forms.Label label4;
    private PriteTra.UI.FIESNumBox allSumfiesNumBox;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn norm_fin;
    private System.Windows.Forms.Label label5;
    private PriteTra.UI.FIESNumBox smoPercfiesNumBox;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_in_without;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_mbt_without;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vol_mbt;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vol_result;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn vol_norm_calc;
    private System.Windows.Forms.SplitContainer splitContainer1;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn of_result;
    private DevExpress.XtraGrid.Views.BandedGrid.BandedGridColumn fmtr_cur;
    private System.Windows.Forms.Label label6;
    private PriteTra.UI.FIESNumBox nszZpSumFIESNumBox;
    private System.Windows.Forms.LinkLabel editTPCostLinkLabel;
    private System.Windows.Forms.LinkLabel fap_linkLabel;
    private PriteTra.UI.FIESNumBox fapFiesNumBox;
    /// <summary>
    /// GridBands group columns under a shared header, and in a banded view a column is shown only
    /// while it belongs to a visible band.
    /// </summary>
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand nameBand;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand commentgridBand;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand people_gridBand;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand nvgridBand;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand1;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand2;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand3;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand6;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand5;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand gridBand4;
    private DevExpress.XtraGrid.Views.BandedGrid.GridBand resultBand;
    private System.Windows.Forms.Panel IncomePanel;
    private System.Windows.Forms.Label HideIncomeLabel;
    /// <summary>
    /// A single ToolTip component can serve many controls, each given its own text through
    /// SetToolTip.
    /// </summary>
    private System.Windows.Forms.ToolTip toolTip1;
    /// <summary>
    /// A WinForms Splitter resizes the docked control that sits just before it in the docking order
    /// when it is dragged.
    /// </summary>
    private System.Windows.Forms.Splitter IncomeSplitter;
  }
}

/*
 * Abstract base for plan request forms. It holds the plan metadata, mode flags and per-item caches
 * that derived forms share: current plan items, sums, meeting results, limits, value errors and
 * lazily built SMO tables. It also holds the toolbar, filter panel and DevExpressDbcPlanView grid,
 * many of them protected so subclasses can show, hide or reuse them. setDeferredPostOrRollback
 * finishes an edit by posting or rolling back each ViewDataSource among _additionalDataSources,
 * repeating the pass through bounded recursion.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using FIES.Client.CustomClasses;
using FIES.Client.CustomControls;
using FIES.Entities;
using PriteTra.UI;
using System.Linq.Expressions;
using T = System.Int32;
using PlanItem = FiesPlanItems.PathSegments;
using PlanLimit = Fies.LimitValue.LimitValueEntity;


namespace FIES.Client.PlanForms
{
  public abstract partial class BasePlanRequestForm : FIESDataForm
  {
    public const string ApprovedRequestDescription = "УТВЕРЖДЕННЫЕ ОБЪЕМЫ";

    protected PlanMetadata _metadata;
    /// <summary>
    /// Protected flags that derived forms read and set directly; as bool fields they all start
    /// false.
    /// </summary>
    protected bool del_or_insert_flag;
    protected bool EditorModuleLoaded;
    protected bool firstrefresh;
    protected bool LocalAdminModuleLoaded;
    protected bool MZMode;
    /// <summary>
    /// Readonly fixes only the reference: the list, like the other readonly collections here, can
    /// still be filled and cleared.
    /// </summary>
    private readonly List<MonthStep> _monthSteps;
    private readonly Dictionary<Type, Type> _runtimeProxyTypes;
    private DateTime currentDate;
    /// <summary>
    /// Keyed by PlanItemKey, so it holds at most one plan item per key. Unlike currentSums, this
    /// field and mergePlanItems are not readonly and can be replaced wholesale.
    /// </summary>
    private Dictionary<PlanItemKey, PlanItem> CurrentPlanItems;
    private readonly Dictionary<PlanItemKey, decimal> currentSums;
    private bool firstResize;
    /// <summary>
    /// A HashSet, so adding the same MeetingValueKey twice leaves a single entry.
    /// </summary>
    private readonly HashSet<MeetingValueKey> invalidValuesByMeeting;
    /// <summary>
    /// Nullable, so it has a third state besides true and false, and it starts as null.
    /// </summary>
    private bool? isMeetingResolve;
    private readonly List<PlanLimit> limits;
    private readonly Dictionary<PlanItemKey, MeetingResult> meetingResult;
    private Dictionary<PlanItemKey, PlanItem> mergePlanItems;
    private readonly Dictionary<Guid, List<PlanValueError>> planValueErrors;
    /// <summary>
    /// A Lazy builds its value on the first read of Value and then caches it. Because these fields
    /// are not readonly, assigning a new Lazy forces a rebuild on the next read.
    /// </summary>
    private Lazy<Dictionary<string, SmoInfo>> smoList;
    /// <summary>
    /// Stores a decimal array for each plan item key, so one key can carry several values.
    /// </summary>
    private Lazy<Dictionary<PlanItemKey, decimal[]>> smoPercentValues;
    private LinkBox subProgramLB;
    private bool TfomsMode;
    private bool wasDirty;
    /// <summary>
    /// Layout kept as raw bytes; it is null until something stores one.
    /// </summary>
    private byte[] _defaultLayout;
    private bool _isSmoClientModuleLoaded;

    #region overrides
    /// <summary>
    /// Publishes contextCommands, declared further down.
    /// </summary>
    public override CommandsCollection Commands
    {
      get { return contextCommands; }
    }
    #endregion overrides

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.Label label1;
    private PriteTra.UI.DbcTextBox descrTextBox;
    private System.Windows.Forms.Label label8;
    protected FIESLinkBox moLinkBox;
    private System.Windows.Forms.Label label2;
    private System.Windows.Forms.ImageList imageList1;
    private SplitContainer splitContainer1;
    private FlowLayoutPanel filterPanel;
    protected FIESLinkBox yearLinkBox;
    private BandedGridColumn bandedGridColumn1;
    private DevExpress.Utils.ToolTipController controller;
    protected ToolStrip toolStrip1;
    private ToolStripButton printStripButton;
    protected ToolStripButton initmonthsStripButton;
    protected ToolStripSeparator separator3;
    protected ToolStripButton addStripButton;
    protected ToolStripSeparator separator1;
    protected ToolStripButton deleteStripButton;
    protected ToolStripSeparator separator2;
    private ToolStripButton findeStripButton;
    private ToolStripSeparator separator4;
    private ToolStripSeparator separator5;
    private ToolStripButton viewByMonthStripButton;
    private ToolStripSeparator separator6;
    private Panel panel1;
    protected ToolStripButton applyStripButton;
    protected ToolStripSeparator separator7;
    protected ToolStripButton unlockStripButton;
    protected ToolStripSeparator separator8;
    protected ToolStripButton checkAllStripButton;
    protected ToolStripButton uncheckAllItemStripButton;
    protected ToolStripButton distributeOnSMOBtn;
    private ToolStripButton ShowMonthErrorItemsToolStripButton;
    /// <summary>
    /// Main plan grid; it is protected so derived forms can reach it directly.
    /// </summary>
    protected FIES.Client.CustomControls.DevExpressDbcPlanView planRequestView;
    private Label label3;
    private CommandsCollection contextCommands;
    private Label label4;
    private GroupBox groupBox1;
    private DbcComboBoxTbl PeriodStatusDbcComboBox;
    private DbcComboBoxTbl YearStatusDbcComboBox;
    protected ToolStripButton multiAddStripButton;
    private LinkLabel AttachDocLinkLabel;
    private DbcTextBox PlanRequestNumberDbcTextBox;
    private Label PlanRequestNumberLabel;
    private CheckBox hideFilteredColumn;
    private CheckBox hideSelectedMode;
    protected ToolStripButton SelectAllStripButton;
    protected ToolStripButton unSelectAllStripButton;
    protected ToolStripSeparator toolStripSeparator1;
    private ToolStripButton ShowValidationToolStripButton;
    private ToolStripButton ShowCustomValidationToolStripButton;
    private ToolStripButton splitSettingsButton;
    private ToolStripButton autoSplitToolStripButton;
    private VCLibDateBox documentDateDateBox3;
    private Label D_BEGINLabel;

    /// <summary>
    /// Parameterless delegate type that returns a string.
    /// </summary>
    public delegate string ToStringFunc();

    /// <summary>
    /// Posts pending changes when isCommit is true, or rolls them back when it is false, for each
    /// ViewDataSource in _additionalDataSources, and recurses after each one with a smaller
    /// commitdepth. The default of 5 caps how deep the nesting goes.
    /// </summary>
    private void setDeferredPostOrRollback(bool isCommit, int commitdepth = 5)
    {
      // Ends the recursion. A zero or negative depth does nothing at all, even on the first call.
      if (commitdepth <= 0) return;
      try
      {
        // A null list counts as nothing to post or roll back.
        if (_additionalDataSources != null)
        {
          foreach (var ds in _additionalDataSources)
          {
            // Entries of any other type are skipped untouched.
            if (ds is ViewDataSource)
            {
              if (isCommit)
                (ds as ViewDataSource).PostChanges();
              else
                (ds as ViewDataSource).RollbackChanges();
              // The prefix decrement also lowers commitdepth for the rest of this loop, and the
              // nested call walks the same _additionalDataSources again. With depth 2 and one
              // ViewDataSource: call(2) posts it and calls (1), which posts it again and calls
              // (0), which returns.
              setDeferredPostOrRollback(isCommit, --commitdepth);
            }
          }
        }
      }
      catch (Exception exc)
      {
        // A bare throw rethrows with the original stack trace, so callers see the PostChanges or
        // RollbackChanges failure unchanged.
        throw;
      }
    }
  }
}

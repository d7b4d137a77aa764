/*
 * Declares the editors of a reporting-period record form, each with its label, on two tab pages: a
 * month combo, a year number box, a creation date, a status combo, a comment, a payment-source
 * combo and a link box, plus a HistoryStandardListForm. The class implements IQueuedCommands and
 * keeps a VCLibQueuedCommand next to a context command collection, which is what the Commands
 * override publishes.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using PriteTra.UI;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;

namespace FIES.Client
{
  public partial class FinancialMonitoringReportingPeriodsForm : FIESDataForm, IQueuedCommands
  {
    /// <summary>
    /// Queued command held for the IQueuedCommands implementation; it is null until assigned.
    /// </summary>
    private VCLibQueuedCommand queuedCommand;
    private CommandsCollection contextCommands;
    private System.ComponentModel.IContainer components;

    private PriteTra.UI.DbcComboBoxTbl MonthDbcComboBox;
    private PriteTra.UI.DbcNumBox YearDbcNumBox;
    private PriteTra.UI.VCLibDateBox CreatedAtVCLibDateBox;
    private PriteTra.UI.DbcComboBoxTbl StatusDbcComboBoxTbl;
    private PriteTra.UI.DbcTextBox CommentDbcTextBox;
    private PriteTra.UI.FIESLinkBox MoDbcLinkBox;
    private System.Windows.Forms.Label MonthLabel;
    private System.Windows.Forms.Label YearLabel;
    private System.Windows.Forms.Label CreatedAtLabel;
    private System.Windows.Forms.Label StatusLabel;
    private System.Windows.Forms.Label CommentLabel;
    private System.Windows.Forms.Label MoLabel;
    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private HistoryStandardListForm historyStandardListForm;
    private PriteTra.UI.DbcComboBoxTbl paymentSourceDbcComboBoxTbl;
    private System.Windows.Forms.Label label3;
    #region overrides
    /// <summary>
    /// Returns contextCommands, not a base collection; the field stays null until something assigns
    /// it.
    /// </summary>
    public override CommandsCollection Commands
    {
      get { return contextCommands; }
    }

    #endregion overrides
  }
}

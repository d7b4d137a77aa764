/*
 * Declares a FIESDataForm whose tab pages hold a name box, a lexem-value filter editor and a graph
 * type combo box. Further tabs carry user-group links, table columns and drill-down graph reports.
 * Each of those three list views has add and remove link labels. A show-as-list check box and an
 * index-in-list number box complete the inputs.
 */
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;

namespace FIES.Client
{
  /// <summary>
  /// Форма графика
  /// </summary>
  public partial class DashboardGraphReportForm : FIESDataForm
  {
    /// <summary>
    /// First-refresh flag; as a bool field it starts false.
    /// </summary>
    private bool firstRefresh;
    private System.ComponentModel.IContainer components = null;
    /// <summary>
    /// Typed as the IFilterEditor interface, so any implementing control can be placed here.
    /// </summary>
    private IFilterEditor ValueLexemDbcFilterEditor;
    private DbcTextBox NameDbcTextBox;
    private ObjectsListView DashboardGraphReportUsersGroupLinksListView;
    private Label NameLabel;
    private TabControl tabControl1;
    private TabPage tabPage1;
    private TabPage lexemValueTabPage;
    private TabPage tabPage3;
    private LinkLabel removeUsersGroupLinkLabel;
    private LinkLabel addUsersGroupLinkLabel;
    private Label label1;
    private ColumnHeader columnHeader1;
    private Label label2;
    private DbcComboBoxTbl graphTypeComboBox;
    private DbcTextBox GraphDataNameTextBox;
    private Label label4;
    private TabPage columnsTab;
    private LinkLabel delColumnLL;
    private LinkLabel addColumnLL;
    private Label label5;
    private ObjectsListView ColumnsListView;
    private ColumnHeader columnHeader2;
    private ColumnHeader columnHeader3;
    private DbcCheckBox showIsListCheckBox;
    private TabPage drilldownTab;
    private LinkLabel delDrilldownGraphReportLL;
    private LinkLabel addDrilldownGraphReportLL;
    private Label label3;
    /// <summary>
    /// Two-column list view for drill-down graph reports, paired with the add and delete link
    /// labels above it.
    /// </summary>
    private ObjectsListView drilldownGraphReportsListView;
    private ColumnHeader columnHeader4;
    private ColumnHeader columnHeader5;
    private FIESNumBox indexInListNumBox;
    private Label label6;
  }
}

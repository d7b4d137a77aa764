/*
 * Declares the state of a FIESDataForm that edits one record through text, date, link and check
 * boxes, plus tab pages with list views for linked requests, members and rules, each with add and
 * delete link labels. Its centre is a DevExpress advanced banded grid whose columns sit under
 * category, values and comment bands. The grid is edited through several repository items. A flow
 * panel of check boxes keyed by Guid and a set of option check boxes and radio buttons sit beside
 * a refresh button. Dictionaries keyed by plan item and by Type, a list of value columns and
 * several flags hold state shared across the form's handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using PriteTra.UI;
using VCLib.Client;
using IxbeVel.Client;
using FIES.Entities;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraEditors.Repository;
using PlanItem = FiesPlanItems.PathSegments;
using BaseMeetingProtocol = MeetingProtocols.MeetingProtocolEntity;

namespace FIES.Client {
    public partial class BaseMeetingProtocolForm : FIESDataForm
    {
        /// <summary>
        /// Private constant text "OLD"; being const it is fixed at compile time, and being private
        /// it can only be referenced from this class.
        /// </summary>
        private const string OLD_TAG = "OLD";
        private readonly FIES.Client.CustomClasses.PlanMetadata _metadata;
        /// <summary>
        /// Maps one Type to another; readonly fixes only the dictionary reference after
        /// construction, so entries can still be added or removed.
        /// </summary>
        private readonly Dictionary<Type, Type> _runtimeProxyTypes;
        /// <summary>
        /// Check boxes keyed by Guid, so each id has at most one box; the indexer replaces an
        /// existing entry, while Add throws on a duplicate key.
        /// </summary>
        private readonly Dictionary<Guid, CheckBox> boxes;
        private Guid _subprogrammID;
        private Guid _smoGuid;
        private readonly List<object> sourcelist;
        private readonly List<BandedGridColumn> valueColumns;
        /// <summary>
        /// Holds at most one protocol entity per plan item; lookups depend on how PlanItem defines
        /// equality and hash code.
        /// </summary>
        private readonly Dictionary<PlanItem,BaseMeetingProtocol> _planItems;
        private bool _smoValuesProtocol;
        /// <summary>
        /// Nullable, so "no anchor" is null and is distinct from Guid.Empty.
        /// </summary>
        private Guid? _calcParamAnchor;
        private bool firstrefresh;
        /// <summary>
        /// The explicit false matches the default value of a bool field.
        /// </summary>
        private bool massUpdate = false;
        private System.ComponentModel.IContainer components;
        private DbcCheckBox IsSignDbcCheckBox;
        private TabControl tabControl1;
        private TabPage MosOrRequestsTabPage;
        private LinkLabel requestAddLL;
        private LinkLabel requestDelLL;
        private DbcListView2 RequestsInProtocolDbcListView2;
        private TabPage tabPage2;
        private LinkLabel memberAddLL;
        private LinkLabel memberDelLL;
        private DbcListView2 ProtocolMembersDbcListView2;
        private TabPage tabPage3;
        private TabPage tabPage4;
        private LinkLabel DelLinkLabel;
        private Label NumberLabel;
        private DbcTextBox NumberDbcTextBox;
        private Label MeetingDateLabel;
        private VCLibDateBox MeetingDateVCLibDateBox;
        private Label PlanPeriodLabel;
        private VCLibLinkBox PlanPeriodVCLibLinkBox;
        private Panel panel1;
        private Panel panel2;
        private Panel panel3;
        private ObjectsListView resolvesListView;
        private ColumnHeader MoOrRequestColumn;
        private ColumnHeader subprogramColumn;
        private ColumnHeader parameterGroupColumn;
        private ColumnHeader parametrColumn;
        private ColumnHeader periodSectionColumn;
        private ColumnHeader oldValueColumn;
        private ColumnHeader valueColumn;
        private ColumnHeader MoCodeColumnHeader;
        private TableLayoutPanel tableLayoutPanel1;
        private FlowLayoutPanel checkBoxPanel;
        private FIESGridControl gctrl;
        /// <summary>
        /// Advanced banded view of the grid; its columns are grouped under the category, values and
        /// comment bands declared next.
        /// </summary>
        private AdvBandedGridView mainGridView;
        private GridBand categoryBand;
        private GridBand valuesBand;
        private GridBand commentgridBand;
        private RepositoryItemButtonEdit repositoryItemButtonEdit1;
        private RepositoryItemButtonEdit actionButtonEdit;
        private RepositoryItemButtonEdit mzActionsButtons;
        private RepositoryItemMemoExEdit repositoryItemMemoExEdit1;
        /// <summary>
        /// DevExpress repository items are in-place editor settings that columns reference, so one
        /// item can serve several columns.
        /// </summary>
        private RepositoryItemRichTextEdit riCalcEdit;
        private RepositoryItemCalcEdit calcEdit;
        private BandedGridView bandedGridView1;
        private GridBand gridBand1;
        private GridBand gridBand2;
        private GridBand gridBand3;
        /// <summary>
        /// Declared as CheckBox rather than RadioButton, so each of these four can be checked
        /// independently of the others.
        /// </summary>
        private CheckBox parametrRB;
        private CheckBox groupRB;
        private CheckBox monthRB;
        private CheckBox yearRB;
        private Button refreshButton;
        private DevExpress.Utils.ToolTipController controller;
        private CheckBox ShowActivePlanCheckBox;
        private TabPage tabPage1;
        private DbcListView2 rulesdbcListView;
        private Panel panel9;
        private LinkLabel addrulelinkLabel;
        private LinkLabel delrulelinkLabel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem fixStripMenu;
        private ToolStripMenuItem addPercMenuItem;
        private ToolStripMenuItem delPercMenuItem;
        private Panel panel4;
        /// <summary>
        /// Radio buttons, unlike the check boxes above: buttons in one parent container uncheck
        /// each other automatically.
        /// </summary>
        private RadioButton countRadioButton;
        private RadioButton moneyRadioButton;
        private ColumnHeader smoCodeColumn;
        private ColumnHeader smoColumn;
        private ImageList imageList1;
        private Button printButton;
        private ToolTip toolTip1;
    }
}

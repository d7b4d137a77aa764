using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraTreeList.Nodes;
using EntityFactories;
using FIES.Client.CustomClasses;
using PriteTra.Data;
using Fies.Planning;
using FinancousStructure = Fies.Organizations.AccountInfo;
using Period = Fies.PlanPeriods.PlanContext;

namespace FIES.Client.PlanForms
{
    // The choice of plan items to copy into a request: the actual plan items of the request's
    // organisation in a plan period (PeriodCache.CreatePlanItemRequest, read in one snapshot), a
    // row an item with its sections' values and its note, checked to be copied; the sections
    // tab shows the sections of the items. OK hands the checked rows (the layout
    // PeriodCache.CopyPlanItems reads: the item's key, then its sections' values) to the request.
    public partial class PlanRequestCopyForm
    {
        public PlanRequestCopyForm(FinancousStructure mo, Period period)
        {
            current_mo = mo;
            this.period = period;
            _metadata = new PlanMetadata(0);
            _runtimeProxyTypes = new Dictionary<Type, Type>();
            repositories = new Dictionary<Guid, DevExpress.XtraEditors.Repository.RepositoryItemTextEdit>();
            sourcelist = new List<object>();
            _rows = new List<object[]>();
            InitializeComponent();
            _rootNode = new TreeListNode { Name = "rootNode", Text = "Разделы" };
            tree.Nodes.Add(_rootNode);
            periodLinkBox.Value = period;
            periodLinkBox.ValueChanged += (sender, e) => LoadItems();
            selectAllBtn.Click += (sender, e) => CheckAll(true);
            unselectAllBtn.Click += (sender, e) => CheckAll(false);
            LoadItems();
        }

        private Button okButton;
        private Button cancelButton;

        /// <summary>The rows shown.</summary>
        public IList<object> Rows
        {
            get { return sourcelist; }
        }

        /// <summary>The checked rows as PeriodCache.CopyPlanItems reads them.</summary>
        public List<object[]> SelectedRows
        {
            get { return sourcelist.Cast<PlanRequestCopyRow>().Where(r => r.Checked).Select(r => r.Cells).ToList(); }
        }

        /// <summary>Reads the actual items of the organisation in the chosen period and shows them.</summary>
        private void LoadItems()
        {
            period = periodLinkBox.Value as Period;
            alllist = new Dictionary<RowKey, object[]>();
            curlist = new Dictionary<RowKey, object[]>();
            _rows.Clear();
            sourcelist.Clear();
            _metadata.GetColumns().Clear();
            mainGridView.Columns.Clear();
            categoryBand.Columns.Clear();
            commentgridBand.Columns.Clear();
            mainGridView.Columns.Add(idColumn);
            mainGridView.Columns.Add(checkedColumn);
            categoryBand.Columns.Add(checkedColumn);
            _rootNode.Nodes.Clear();
            List<PriteTra.Expression.Path> paths = PeriodCache.GetParameterPaths("CALDANIX.PLAN_ITEM", false, PeriodCache.ItemFlags.None).Cast<PriteTra.Expression.Path>().ToList();
            foreach (var section in PeriodCache.GetSectionsByName("CALDANIX.PLAN_ITEM", false, PeriodCache.ItemFlags.None).OrderBy(s => s.Key))
                _rootNode.Nodes.Add(new TreeListNode { Text = section.Value.GetDisplayText() });
            for (int i = 0; i < paths.Count; i++)
                AddColumn(categoryBand, "S_" + i, paths[i].ToString());
            AddColumn(commentgridBand, "Comment", "Примечание");
            Type rowType = ProxyGenerator.CreateType<PlanRequestCopyRow>(_metadata, "FIES.Client.PlanForms.PlanRequestCopyRow");
            _runtimeProxyTypes[typeof(PlanRequestCopyRow)] = rowType;
            if (period != null && current_mo != null)
            {
                DataQuery query = PeriodCache.CreatePlanItemRequest(period, current_mo);
                query.IsolationLevel = _isolationLevel;
                foreach (EntityRecord item in period.GetContext().Select(query))
                {
                    var cells = new object[1 + 2 * paths.Count];
                    cells[0] = item.PrimaryKey;
                    for (int i = 0; i < paths.Count; i++)
                        cells[i + 1] = item.GetFieldValue(paths[i]);
                    var key = new RowKey(cells.Skip(1).Take(paths.Count).Concat(new[] { item.PrimaryKey }).ToArray());
                    if (alllist.ContainsKey(key))
                        continue;
                    alllist.Add(key, cells);
                    curlist.Add(key, cells);
                    _rows.Add(cells);
                    var row = (PlanRequestCopyRow)Activator.CreateInstance(rowType);
                    row.Cells = cells;
                    row.Item = item;
                    sourcelist.Add(row);
                }
            }
            gctrl.DataSource = null;
            gctrl.DataSource = sourcelist;
        }

        private void AddColumn(GridBand band, string field, string caption)
        {
            var column = new BandedGridColumn { FieldName = field, Caption = caption, Visible = true };
            mainGridView.Columns.Add(column);
            band.Columns.Add(column);
            _metadata.GetColumns()[field] = new GridColumnMetadata { FieldName = field, Name = caption, RealColumn = column };
        }

        private void CheckAll(bool value)
        {
            foreach (PlanRequestCopyRow row in sourcelist)
                row.Checked = value;
            gctrl.RefreshDataSource();
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new FlowLayoutPanel();
            this.periodLabel = new Label();
            this.periodLinkBox = new PriteTra.UI.LinkBox();
            this.selectAllBtn = new Button();
            this.unselectAllBtn = new Button();
            this.tabControl1 = new TabControl();
            this.tabPage1 = new TabPage();
            this.tabPage2 = new TabPage();
            this.gridPanel = new Panel();
            this.gctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.mainGridView = new BandedGridView();
            this.categoryBand = new GridBand();
            this.commentgridBand = new GridBand();
            this.idColumn = new BandedGridColumn();
            this.checkedColumn = new BandedGridColumn();
            this.CheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.tree = new DevExpress.XtraTreeList.TreeList();
            this.Name1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.flowLayoutPanel1 = new FlowLayoutPanel();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1: the period and the buttons that check and uncheck every row
            // 
            this.periodLabel.Name = "periodLabel";
            this.periodLabel.Text = "Период";
            this.periodLabel.AutoSize = true;
            this.periodLabel.Margin = new Padding(3, 8, 3, 3);
            this.periodLinkBox.Name = "periodLinkBox";
            this.periodLinkBox.DataName = "FIES.PLAN_PERIOD";
            this.periodLinkBox.Size = new System.Drawing.Size(220, 23);
            this.selectAllBtn.Name = "selectAllBtn";
            this.selectAllBtn.Text = "Выделить все";
            this.selectAllBtn.AutoSize = true;
            this.unselectAllBtn.Name = "unselectAllBtn";
            this.unselectAllBtn.Text = "Снять выделение";
            this.unselectAllBtn.AutoSize = true;
            this.panel1.Name = "panel1";
            this.panel1.Dock = DockStyle.Top;
            this.panel1.Height = 34;
            this.panel1.Controls.Add(this.periodLabel);
            this.panel1.Controls.Add(this.periodLinkBox);
            this.panel1.Controls.Add(this.selectAllBtn);
            this.panel1.Controls.Add(this.unselectAllBtn);
            // 
            // gctrl: a check column, the sections' values and the note of each item
            // 
            this.idColumn.Name = "idColumn";
            this.idColumn.FieldName = "Id";
            this.idColumn.Visible = false;
            this.CheckEdit1.Name = "CheckEdit1";
            this.checkedColumn.Name = "checkedColumn";
            this.checkedColumn.FieldName = "Checked";
            this.checkedColumn.Caption = " ";
            this.checkedColumn.ColumnEdit = this.CheckEdit1;
            this.checkedColumn.Visible = true;
            this.categoryBand.Name = "categoryBand";
            this.categoryBand.Caption = "Разделы";
            this.commentgridBand.Name = "commentgridBand";
            this.commentgridBand.Caption = "Примечание";
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.Bands.Add(this.categoryBand);
            this.mainGridView.Bands.Add(this.commentgridBand);
            this.gctrl.Name = "gctrl";
            this.gctrl.Dock = DockStyle.Fill;
            this.gctrl.RepositoryItems.Add(this.CheckEdit1);
            this.gctrl.MainView = this.mainGridView;
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Dock = DockStyle.Fill;
            this.gridPanel.Controls.Add(this.gctrl);
            // 
            // tree: the sections of the items
            // 
            this.Name1.Name = "Name1";
            this.Name1.Text = "Раздел";
            this.tree.Name = "tree";
            this.tree.Dock = DockStyle.Fill;
            this.tree.Columns.Add(this.Name1);
            // 
            // tabControl1
            // 
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "Записи плана";
            this.tabPage1.Controls.Add(this.gridPanel);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "Разделы";
            this.tabPage2.Controls.Add(this.tree);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            // 
            // flowLayoutPanel1: OK and Cancel
            // 
            this.okButton.Name = "okButton";
            this.okButton.Text = "ОК";
            this.okButton.DialogResult = DialogResult.OK;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Отмена";
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Dock = DockStyle.Bottom;
            this.flowLayoutPanel1.Height = 36;
            this.flowLayoutPanel1.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Controls.Add(this.cancelButton);
            this.flowLayoutPanel1.Controls.Add(this.okButton);
            // 
            // PlanRequestCopyForm
            // 
            this.AcceptButton = this.okButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(800, 520);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.Controls.Add(this.panel1);
            this.Name = "PlanRequestCopyForm";
            this.Text = "Копирование записей плана";
            this.StartPosition = FormStartPosition.CenterParent;
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A row of the copy window: a plan item, its sections' values (the cells CopyPlanItems reads)
    /// and whether it is copied.
    /// </summary>
    public class PlanRequestCopyRow
    {
        /// <summary>The item's key, then the values of its sections.</summary>
        public object[] Cells { get; set; }

        /// <summary>The plan item the row shows.</summary>
        public EntityRecord Item { get; set; }

        /// <summary>Whether the item is copied.</summary>
        public bool Checked { get; set; }

        /// <summary>The item's key.</summary>
        public object Id
        {
            get { return Cells[0]; }
        }

        /// <summary>A section's value (its name) or the item's note.</summary>
        public object GetValue(string fieldName)
        {
            if (fieldName == "Comment")
            {
                var note = Item.GetFields()["PlanNote"].Value as EntityRecord;
                return note == null ? null : note.GetFields()["NoteText"].Value;
            }
            object value = Cells[1 + int.Parse(fieldName.Substring(2))];
            return value is EntityRecord ? ((EntityRecord)value).GetDisplayText() : value;
        }

        /// <summary>The cells are read only.</summary>
        public void SetValue(string fieldName, object value)
        {
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.BandedGrid;
using EntityFactories;
using FIES.Client.CustomClasses;
using PriteTra.UI;
using VCLib.Client;
using ICommand = CommandItem;

namespace FIES.Client.PlanForms
{
    // The limits of a plan period (FIES.PLAN_ITEM_LIMITS): a row the limits of an organisation and
    // subprogram, a band a limit type (FIES.PLAN_LIMIT_TYPE) with a column per parameter group of
    // its values (FIES.LIMIT_VALUE); the filter boxes keep the rows of one organisation or
    // subprogram, and the save command stores the changed limits.
    public partial class PlanLimitsForm
    {
        public PlanLimitsForm()
        {
            _MoFakeGuid = new Guid("3f0c5e0e-2f4e-4b8a-9d0a-6f3a1c0b7a01");
            _SubprogramFakeGuid = new Guid("3f0c5e0e-2f4e-4b8a-9d0a-6f3a1c0b7a02");
            _sourcelist = new List<object>();
            boxes = new Dictionary<Guid, LinkBox>();
            saveCommand = new ICommand("Сохранить", new VCLib.Common.Process("Save"));
            _commands = new CommonCommandList { saveCommand };
            InitializeComponent();
            boxes[_MoFakeGuid] = moFilterBox;
            boxes[_SubprogramFakeGuid] = subprogramFilterBox;
            showAllBtn.Click += (sender, e) => ShowAll();
            foreach (LinkBox box in boxes.Values)
                box.ValueChanged += (sender, e) => RefreshRows();
            RefreshCommands();
        }

        private LinkBox moFilterBox;
        private LinkBox subprogramFilterBox;
        private readonly List<PlanItemLimitsRow> allRows = new List<PlanItemLimitsRow>();

        /// <summary>The rows shown.</summary>
        public IList<object> Rows
        {
            get { return _sourcelist; }
        }

        /// <summary>The save command stores the changed limits; other commands run their processes.</summary>
        protected override void RunCommand(ICommand command)
        {
            if (command != saveCommand)
            {
                base.RunCommand(command);
                return;
            }
            try
            {
                foreach (PlanItemLimitsRow row in allRows.Where(r => r.Record.HasChanges(true)))
                    row.Record.GetContext().Save(row.Record);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Clears the filters and loads the limits of the chosen period.</summary>
        private void ShowAll()
        {
            foreach (LinkBox box in boxes.Values)
                box.Value = null;
            LoadLimits();
        }

        private void LoadLimits()
        {
            allRows.Clear();
            EntityRecord period = periodLinkBox.Value;
            if (period == null)
            {
                RefreshRows();
                return;
            }
            DataAccess.DataContext context = period.GetContext();
            List<EntityRecord> limits = context.Select(new DataQuery("FIES.PLAN_ITEM_LIMITS", new BinaryExpression(new Schema.FieldDescriptor("PlanPeriod"), new ItemReference(period, null))));
            List<EntityRecord> values = limits.SelectMany(l => (PlanValueSmoSet)l.GetFields()["LimitValues"]).ToList();
            List<EntityRecord> groups = values.Select(v => v.GetFields()["ParameterGroup"].Value as EntityRecord).Where(g => g != null).Distinct().ToList();
            groups.Insert(0, null);
            List<EntityRecord> types = context.Select(new DataQuery("FIES.PLAN_LIMIT_TYPE")).OrderBy(t => Convert.ToInt32(t.GetFields()["DisplayOrder"].Value ?? 0)).ToList();

            _metadata = new PlanMetadata();
            var cells = new Dictionary<string, Tuple<EntityRecord, EntityRecord>>();
            mainView.Bands.Clear();
            mainView.Columns.Clear();
            categoryBand.Columns.Clear();
            mainView.Bands.Add(categoryBand);
            foreach (string field in new[] { "Mo", "Subprogramm" })
            {
                var column = new BandedGridColumn { FieldName = field, Caption = field == "Mo" ? "Медицинская организация" : "Подпрограмма", Visible = true };
                mainView.Columns.Add(column);
                categoryBand.Columns.Add(column);
                _metadata.Columns[field] = new GridColumnMetadata { FieldName = field, Name = column.Caption, RealColumn = column };
            }
            foreach (EntityRecord type in types)
            {
                var band = new GridBand { Name = "L_" + type.PrimaryKey, Caption = Convert.ToString(type.GetFields()["Name"].Value) };
                mainView.Bands.Add(band);
                foreach (EntityRecord group in groups)
                {
                    string key = "L_" + Key(type) + "_" + (group == null ? "0" : Key(group));
                    var column = new BandedGridColumn { FieldName = key, Caption = group == null ? "Всего" : group.GetDisplayText(), Visible = true, ColumnEdit = DefaultMainViewtRepositoryItemTextEdit };
                    mainView.Columns.Add(column);
                    band.Columns.Add(column);
                    _metadata.Columns[key] = new GridColumnMetadata { FieldName = key, Name = band.Caption + "/" + column.Caption, AttrObject = type, RealColumn = column };
                    cells[key] = Tuple.Create(type, group);
                }
            }
            _runtimeProxyType = ProxyGenerator.CreateType<PlanItemLimitsRow>(_metadata, "FIES.Client.PlanForms.PlanItemLimitsRow");
            foreach (EntityRecord record in limits)
            {
                var row = (PlanItemLimitsRow)Activator.CreateInstance(_runtimeProxyType);
                row.Cells = cells;
                row.Record = record;
                allRows.Add(row);
            }
            RefreshRows();
        }

        private static string Key(EntityRecord record)
        {
            return Convert.ToString(record.PrimaryKey).Replace("-", string.Empty);
        }

        /// <summary>Shows the rows of the organisation and subprogram chosen in the filters.</summary>
        private void RefreshRows()
        {
            _sourcelist = allRows.Where(r => Matches(r, "Mo", moFilterBox) && Matches(r, "Subprogramm", subprogramFilterBox)).Cast<object>().ToList();
            gctrl.DataSource = _sourcelist;
        }

        private static bool Matches(PlanItemLimitsRow row, string field, LinkBox box)
        {
            return box.Value == null || EntityRecord.AreEqual(box.Value, row.Record.GetFields()[field].Value as EntityRecord);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.yearPanel = new Panel();
            this.label8 = new Label();
            this.periodLinkBox = new LinkBox();
            this.showAllContainer = new Panel();
            this.showAllBtn = new Button();
            this.middlePanel = new TableLayoutPanel();
            this.filterPanel = new FlowLayoutPanel();
            this.moFilterBox = new LinkBox();
            this.subprogramFilterBox = new LinkBox();
            this.gctrl = new DevExpress.XtraGrid.GridControl();
            this.mainView = new AdvBandedGridView();
            this.categoryBand = new GridBand();
            this.bandedGridColumn1 = new BandedGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.DefaultMainViewtRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.yearPanel.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8
            // 
            this.label8.Name = "label8";
            this.label8.Text = "Период";
            this.label8.Location = new System.Drawing.Point(12, 11);
            this.label8.Size = new System.Drawing.Size(70, 17);
            // 
            // periodLinkBox
            // 
            this.periodLinkBox.Name = "periodLinkBox";
            this.periodLinkBox.DataName = "FIES.PLAN_PERIOD";
            this.periodLinkBox.Location = new System.Drawing.Point(90, 8);
            this.periodLinkBox.Size = new System.Drawing.Size(300, 23);
            // 
            // showAllBtn
            // 
            this.showAllBtn.Name = "showAllBtn";
            this.showAllBtn.Text = "Показать все";
            this.showAllBtn.Dock = DockStyle.Fill;
            this.showAllContainer.Name = "showAllContainer";
            this.showAllContainer.Location = new System.Drawing.Point(400, 6);
            this.showAllContainer.Size = new System.Drawing.Size(120, 27);
            this.showAllContainer.Controls.Add(this.showAllBtn);
            // 
            // yearPanel
            // 
            this.yearPanel.Name = "yearPanel";
            this.yearPanel.Dock = DockStyle.Top;
            this.yearPanel.Height = 40;
            this.yearPanel.Controls.Add(this.label8);
            this.yearPanel.Controls.Add(this.periodLinkBox);
            this.yearPanel.Controls.Add(this.showAllContainer);
            // 
            // filterPanel: the organisation's and the subprogram's filter boxes
            // 
            this.moFilterBox.Name = "moFilterBox";
            this.moFilterBox.DataName = "FIES.MO";
            this.moFilterBox.Size = new System.Drawing.Size(260, 23);
            this.subprogramFilterBox.Name = "subprogramFilterBox";
            this.subprogramFilterBox.DataName = "FIES.SUBPROGRAMM";
            this.subprogramFilterBox.Size = new System.Drawing.Size(260, 23);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Dock = DockStyle.Fill;
            this.filterPanel.Controls.Add(new Label { Name = "moFilterLabel", Text = "МО", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            this.filterPanel.Controls.Add(this.moFilterBox);
            this.filterPanel.Controls.Add(new Label { Name = "subprogramFilterLabel", Text = "Подпрограмма", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            this.filterPanel.Controls.Add(this.subprogramFilterBox);
            // 
            // middlePanel
            // 
            this.middlePanel.Name = "middlePanel";
            this.middlePanel.Dock = DockStyle.Top;
            this.middlePanel.Height = 34;
            this.middlePanel.ColumnCount = 1;
            this.middlePanel.Controls.Add(this.filterPanel, 0, 0);
            // 
            // grid
            // 
            this.categoryBand.Name = "categoryBand";
            this.categoryBand.Caption = "Организация";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.mainView.Name = "mainView";
            this.mainView.Bands.Add(this.categoryBand);
            this.gctrl.Name = "gctrl";
            this.gctrl.Dock = DockStyle.Fill;
            this.gctrl.RepositoryItems.Add(this.DefaultMainViewtRepositoryItemTextEdit);
            this.gctrl.MainView = this.mainView;
            // 
            // PlanLimitsForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gctrl);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.yearPanel);
            this.Name = "PlanLimitsForm";
            this.Text = "Лимиты";
            this.yearPanel.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A row of the limits grid: the limits of an organisation and subprogram, a cell the amount of
    /// its value of a limit type and parameter group.
    /// </summary>
    public class PlanItemLimitsRow
    {
        /// <summary>The limit type and parameter group (null: none) of each value column.</summary>
        public Dictionary<string, Tuple<EntityRecord, EntityRecord>> Cells { get; set; }

        /// <summary>The limits the row shows (FIES.PLAN_ITEM_LIMITS).</summary>
        public EntityRecord Record { get; set; }

        private PlanValueSmoSet Values
        {
            get { return (PlanValueSmoSet)Record.GetFields()["LimitValues"]; }
        }

        /// <summary>The organisation's or subprogram's name, or the amount of the column's value (null: none).</summary>
        public object GetValue(string fieldName)
        {
            Tuple<EntityRecord, EntityRecord> cell;
            if (Cells == null || !Cells.TryGetValue(fieldName, out cell))
            {
                var link = Record.GetFields()[fieldName].Value as EntityRecord;
                return link == null ? null : link.GetDisplayText();
            }
            EntityRecord value = Find(cell);
            return value == null ? null : value.GetFields()["LimitValue"].Value;
        }

        /// <summary>Sets the amount of the column's value, adding the value when the limits have none.</summary>
        public void SetValue(string fieldName, object value)
        {
            Tuple<EntityRecord, EntityRecord> cell;
            if (Cells == null || !Cells.TryGetValue(fieldName, out cell))
                return;
            EntityRecord limit = Find(cell);
            if (limit == null)
            {
                limit = Values.AddNew();
                limit.GetFields()["PlanLimitType"].SetValue(cell.Item1);
                limit.GetFields()["ParameterGroup"].SetValue(cell.Item2);
            }
            limit.GetFields()["LimitValue"].SetValue(value == null ? (decimal?)null : Convert.ToDecimal(value));
        }

        private EntityRecord Find(Tuple<EntityRecord, EntityRecord> cell)
        {
            return Values.FirstOrDefault(v => EntityRecord.AreEqual(v.GetFields()["PlanLimitType"].Value as EntityRecord, cell.Item1)
                && (cell.Item2 == null ? v.GetFields()["ParameterGroup"].IsNull() : EntityRecord.AreEqual(v.GetFields()["ParameterGroup"].Value as EntityRecord, cell.Item2)));
        }
    }
}

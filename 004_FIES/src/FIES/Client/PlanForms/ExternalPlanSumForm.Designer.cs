using System;
using System.Collections.Generic;
using System.Globalization;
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
    // The external plan sums of a plan period (FIES.EXTERNAL_PLAN_SUM), of a protocol when one is
    // chosen: a row the sums of an organisation and subprogram, a band a parameter group with a
    // column per month of its values (FIES.EXTERNAL_PLAN_SUM_VALUE); the filter boxes keep the rows
    // of one organisation or subprogram, and the save command stores the changed sums. The code
    // names no value of the sums' Type: the finance and volume check boxes are laid out and the
    // Type is shown as it is stored.
    public partial class ExternalPlanSumForm
    {
        private static readonly string[] Months = { "January", "February", "March", "April", "May", "June", "July", "August", "September", "October", "November", "December" };

        public ExternalPlanSumForm()
        {
            _MoFakeGuid = new Guid("5b7e2d10-8c1f-4e43-a6d2-0e9b4c3f5a01");
            _SubprogramFakeGuid = new Guid("5b7e2d10-8c1f-4e43-a6d2-0e9b4c3f5a02");
            _sourcelist = new List<object>();
            _deletedObjects = new List<EntityRecord>();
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
        private readonly List<ExternalPlanSumRow> allRows = new List<ExternalPlanSumRow>();

        /// <summary>The rows shown.</summary>
        public IList<object> Rows
        {
            get { return _sourcelist; }
        }

        /// <summary>The save command stores the changed sums; other commands run their processes.</summary>
        protected override void RunCommand(ICommand command)
        {
            if (command != saveCommand)
            {
                base.RunCommand(command);
                return;
            }
            try
            {
                foreach (ExternalPlanSumRow row in allRows.Where(r => r.Record.HasChanges(true)))
                    row.Record.GetContext().Save(row.Record);
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Clears the filters and loads the sums of the chosen period (and protocol).</summary>
        private void ShowAll()
        {
            foreach (LinkBox box in boxes.Values)
                box.Value = null;
            LoadSums();
        }

        private void LoadSums()
        {
            allRows.Clear();
            EntityRecord period = periodLinkBox.Value;
            if (period == null)
            {
                RefreshRows();
                return;
            }
            DataAccess.DataContext context = period.GetContext();
            PriteTra.Expression.Lexem filter = new BinaryExpression(new Schema.FieldDescriptor("PlanPeriod"), new ItemReference(period, null));
            List<EntityRecord> sums = context.Select(new DataQuery("FIES.EXTERNAL_PLAN_SUM", filter));
            if (protocollinkBox.Value != null)
                sums = sums.Where(s => EntityRecord.AreEqual(protocollinkBox.Value, s.GetFields()["Protocol"].Value as EntityRecord)).ToList();
            List<EntityRecord> groups = sums.SelectMany(s => (PlanValueSmoSet)s.GetFields()["ExternalPlanSumValues"])
                .Select(v => v.GetFields()["ParameterGroup"].Value as EntityRecord).Where(g => g != null).Distinct()
                .OrderBy(g => Convert.ToInt32(g.GetFields()["ParametrOrder"].Value ?? 0)).ToList();

            _metadata = new PlanMetadata(0);
            var cells = new Dictionary<string, Tuple<EntityRecord, string>>();
            mainView.Bands.Clear();
            mainView.Columns.Clear();
            categoryBand.Columns.Clear();
            mainView.Bands.Add(categoryBand);
            foreach (string field in new[] { "Mo", "Subprogramm", "Type" })
            {
                var column = new BandedGridColumn { FieldName = field, Caption = field == "Mo" ? "Медицинская организация" : field == "Type" ? "Тип" : "Подпрограмма", Visible = true };
                mainView.Columns.Add(column);
                categoryBand.Columns.Add(column);
                _metadata.Columns[field] = new GridColumnMetadata { FieldName = field, Name = column.Caption, RealColumn = column };
            }
            foreach (EntityRecord group in groups)
            {
                var band = new GridBand { Name = "E_" + Key(group), Caption = group.GetDisplayText() };
                mainView.Bands.Add(band);
                for (int i = 0; i < Months.Length; i++)
                {
                    string key = "E_" + Key(group) + "_" + Months[i];
                    var column = new BandedGridColumn { FieldName = key, Caption = CultureInfo.CurrentCulture.DateTimeFormat.GetMonthName(i + 1), Visible = true, ColumnEdit = DefaultMainViewtRepositoryItemTextEdit };
                    mainView.Columns.Add(column);
                    band.Columns.Add(column);
                    _metadata.Columns[key] = new GridColumnMetadata { FieldName = key, Name = band.Caption + "/" + column.Caption, AttrObject = group, RealColumn = column };
                    cells[key] = Tuple.Create(group, Months[i]);
                }
            }
            _runtimeProxyType = ProxyGenerator.CreateType<ExternalPlanSumRow>(_metadata, "FIES.Client.PlanForms.ExternalPlanSumRow");
            foreach (EntityRecord record in sums)
            {
                var row = (ExternalPlanSumRow)Activator.CreateInstance(_runtimeProxyType);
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

        private static bool Matches(ExternalPlanSumRow row, string field, LinkBox box)
        {
            return box.Value == null || EntityRecord.AreEqual(box.Value, row.Record.GetFields()[field].Value as EntityRecord);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.yearPanel = new Panel();
            this.label8 = new Label();
            this.periodLinkBox = new LinkBox();
            this.label1 = new Label();
            this.protocollinkBox = new LinkBox();
            this.fincheckBox = new CheckBox();
            this.volumecheckBox = new CheckBox();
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
            // label8, periodLinkBox
            // 
            this.label8.Name = "label8";
            this.label8.Text = "Период";
            this.label8.Location = new System.Drawing.Point(12, 11);
            this.label8.Size = new System.Drawing.Size(60, 17);
            this.periodLinkBox.Name = "periodLinkBox";
            this.periodLinkBox.DataName = "FIES.PLAN_PERIOD";
            this.periodLinkBox.Location = new System.Drawing.Point(75, 8);
            this.periodLinkBox.Size = new System.Drawing.Size(200, 23);
            // 
            // label1, protocollinkBox
            // 
            this.label1.Name = "label1";
            this.label1.Text = "Протокол";
            this.label1.Location = new System.Drawing.Point(285, 11);
            this.label1.Size = new System.Drawing.Size(70, 17);
            this.protocollinkBox.Name = "protocollinkBox";
            this.protocollinkBox.DataName = "FIES.PROTOCOL";
            this.protocollinkBox.Location = new System.Drawing.Point(358, 8);
            this.protocollinkBox.Size = new System.Drawing.Size(200, 23);
            // 
            // fincheckBox, volumecheckBox
            // 
            this.fincheckBox.Name = "fincheckBox";
            this.fincheckBox.Text = "Финансы";
            this.fincheckBox.Checked = true;
            this.fincheckBox.Location = new System.Drawing.Point(568, 9);
            this.fincheckBox.Size = new System.Drawing.Size(85, 21);
            this.volumecheckBox.Name = "volumecheckBox";
            this.volumecheckBox.Text = "Объёмы";
            this.volumecheckBox.Checked = true;
            this.volumecheckBox.Location = new System.Drawing.Point(655, 9);
            this.volumecheckBox.Size = new System.Drawing.Size(85, 21);
            // 
            // showAllBtn
            // 
            this.showAllBtn.Name = "showAllBtn";
            this.showAllBtn.Text = "Показать все";
            this.showAllBtn.Dock = DockStyle.Fill;
            this.showAllContainer.Name = "showAllContainer";
            this.showAllContainer.Location = new System.Drawing.Point(750, 6);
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
            this.yearPanel.Controls.Add(this.label1);
            this.yearPanel.Controls.Add(this.protocollinkBox);
            this.yearPanel.Controls.Add(this.fincheckBox);
            this.yearPanel.Controls.Add(this.volumecheckBox);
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
            // ExternalPlanSumForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gctrl);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.yearPanel);
            this.Name = "ExternalPlanSumForm";
            this.Text = "Внешние суммы плана";
            this.yearPanel.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A row of the external sums grid: the sums of an organisation and subprogram, a cell the
    /// month's amount of its value of a parameter group.
    /// </summary>
    public class ExternalPlanSumRow
    {
        /// <summary>The parameter group and month of each value column.</summary>
        public Dictionary<string, Tuple<EntityRecord, string>> Cells { get; set; }

        /// <summary>The sums the row shows (FIES.EXTERNAL_PLAN_SUM).</summary>
        public EntityRecord Record { get; set; }

        private PlanValueSmoSet Values
        {
            get { return (PlanValueSmoSet)Record.GetFields()["ExternalPlanSumValues"]; }
        }

        /// <summary>The organisation's or subprogram's name, the Type, or the month's amount of the column's group (null: none).</summary>
        public object GetValue(string fieldName)
        {
            Tuple<EntityRecord, string> cell;
            if (Cells == null || !Cells.TryGetValue(fieldName, out cell))
            {
                object value = Record.GetFields()[fieldName].Value;
                return value is EntityRecord ? ((EntityRecord)value).GetDisplayText() : value;
            }
            EntityRecord values = Find(cell.Item1);
            return values == null ? null : values.GetFields()[cell.Item2].Value;
        }

        /// <summary>Sets the month's amount of the column's group, adding the group's values when the sums have none.</summary>
        public void SetValue(string fieldName, object value)
        {
            Tuple<EntityRecord, string> cell;
            if (Cells == null || !Cells.TryGetValue(fieldName, out cell))
                return;
            EntityRecord values = Find(cell.Item1);
            if (values == null)
            {
                values = Values.AddNew();
                values.GetFields()["ParameterGroup"].SetValue(cell.Item1);
            }
            values.GetFields()[cell.Item2].SetValue(value == null ? (decimal?)null : Convert.ToDecimal(value));
        }

        private EntityRecord Find(EntityRecord group)
        {
            return Values.FirstOrDefault(v => EntityRecord.AreEqual(v.GetFields()["ParameterGroup"].Value as EntityRecord, group));
        }
    }
}

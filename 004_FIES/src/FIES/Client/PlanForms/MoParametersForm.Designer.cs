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
    // The values of an organisations' parameter (FIES.MO_PARAMETER): a row an item of the parameter
    // (FIES.MO_PARAMETER_ITEM: an organisation and its dates), a band an age group with a column per
    // value type of the parameter, a cell the item's value of that type (FIES.MO_PARAMETER_VALUE,
    // read as its date, number or text kind). The links add and delete items, the filter box keeps
    // the rows of one organisation, and the save command stores the parameter with its items, so
    // the parameter's rules (its sections) apply. The code names no kind for a ValueType code, so a
    // cell the item has no value for stays empty; the period box is laid out and filters nothing.
    public partial class MoParametersForm
    {
        public MoParametersForm()
        {
            _MoFakeGuid = new Guid("7d3a9c42-1b6e-4f0d-8e25-c4a1f3b2d901");
            _sourcelist = new List<object>();
            _deletedObjects = new List<EntityRecord>();
            _boxes = new Dictionary<LinkBox, FilterListForSmoAdapter>();
            boxes = new Dictionary<Guid, LinkBox>();
            _repositories = new Dictionary<Guid, FIESRepositoryItemButtonEdit>();
            _sections = new List<DataObjects.ObjectDefinition>();
            _ageGroupBands = new Dictionary<Guid, GridBand>();
            sectionWithSelectedObject = new Dictionary<Guid, Guid>();
            _sectionFiltersCriteria = new Dictionary<Guid, PriteTra.Expression.Lexem>();
            _metadata = new MoParameterMetadata { _columns = new Dictionary<string, GridColumnMetadata>() };
            saveCommand = new ICommand("Сохранить", new VCLib.Common.Process("Save"));
            _commands = new CommonCommandList { saveCommand };
            InitializeComponent();
            boxes[_MoFakeGuid] = moFilterBox;
            moFilterBox.ValueChanged += (sender, e) => RefreshRows();
            moParameterLinkBox.ValueChanged += (sender, e) => LoadItems();
            showAllBtn.Click += (sender, e) => { moFilterBox.Value = null; LoadItems(); };
            addlink.LinkClicked += (sender, e) => AddItem();
            dellink.LinkClicked += (sender, e) => DeleteItem(mainView.GetFocusedRow() as MoParameterItemRow);
            RefreshCommands();
        }

        private LinkBox moFilterBox;
        private EntityRecord parameter;
        private readonly List<MoParameterItemRow> allRows = new List<MoParameterItemRow>();
        private Dictionary<string, EntityRecord> cells = new Dictionary<string, EntityRecord>();

        /// <summary>The rows shown.</summary>
        public IList<object> Rows
        {
            get { return _sourcelist; }
        }

        /// <summary>The save command stores the parameter with its items; other commands run their processes.</summary>
        protected override void RunCommand(ICommand command)
        {
            if (command != saveCommand)
            {
                base.RunCommand(command);
                return;
            }
            if (parameter == null)
                return;
            try
            {
                parameter.GetContext().Save(parameter);
                _deletedObjects.Clear();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>Loads the chosen parameter (anew from the server) and builds its columns and rows.</summary>
        private void LoadItems()
        {
            allRows.Clear();
            _deletedObjects.Clear();
            parameter = moParameterLinkBox.Value == null ? null : moParameterLinkBox.Value.GetContext().Find("FIES.MO_PARAMETER", moParameterLinkBox.Value.PrimaryKey);
            mainView.Bands.Clear();
            mainView.Columns.Clear();
            categoryBand.Columns.Clear();
            datesBand.Columns.Clear();
            _ageGroupBands.Clear();
            _metadata._columns.Clear();
            cells = new Dictionary<string, EntityRecord>();
            mainView.Bands.Add(categoryBand);
            mainView.Bands.Add(datesBand);
            AddColumn(categoryBand, "Mo", "Медицинская организация", null);
            AddColumn(datesBand, "DateBegin", "Начало", null);
            AddColumn(datesBand, "DateEnd", "Окончание", null);
            if (parameter != null)
            {
                foreach (EntityRecord link in (PlanValueSmoSet)parameter.GetFields()["MoParameterMoParameterValueTypes"])
                {
                    var type = link.GetFields()["MoParameterValueType"].Value as EntityRecord;
                    if (type == null)
                        continue;
                    var ageGroup = type.GetFields()["AgeGroup"].Value as EntityRecord;
                    Guid groupKey = ageGroup == null ? Guid.Empty : (Guid)ageGroup.PrimaryKey;
                    GridBand band;
                    if (!_ageGroupBands.TryGetValue(groupKey, out band))
                    {
                        band = new GridBand { Name = "A_" + groupKey.ToString("N"), Caption = ageGroup == null ? "Значения" : ageGroup.GetDisplayText() };
                        _ageGroupBands[groupKey] = band;
                        mainView.Bands.Add(band);
                    }
                    string key = "P_" + ((Guid)type.PrimaryKey).ToString("N");
                    AddColumn(band, key, Convert.ToString(type.GetFields()["Name"].Value), type);
                    cells[key] = type;
                }
                _runtimeProxyType = ProxyGenerator.CreateType<MoParameterItemRow>(_metadata, "FIES.Client.PlanForms.MoParameterItemRow");
                foreach (EntityRecord item in (PlanValueSmoSet)parameter.GetFields()["MoParameterItems"])
                    allRows.Add(NewRow(item));
            }
            RefreshRows();
        }

        private void AddColumn(GridBand band, string field, string caption, EntityRecord type)
        {
            var column = new BandedGridColumn { FieldName = field, Caption = caption, Visible = true, ColumnEdit = type == null ? null : DefaultMainViewtRepositoryItemTextEdit };
            mainView.Columns.Add(column);
            band.Columns.Add(column);
            _metadata._columns[field] = new GridColumnMetadata { FieldName = field, Name = band.Caption + "/" + caption, AttrObject = type, RealColumn = column };
        }

        private MoParameterItemRow NewRow(EntityRecord item)
        {
            var row = (MoParameterItemRow)Activator.CreateInstance(_runtimeProxyType);
            row.Cells = cells;
            row.Record = item;
            return row;
        }

        /// <summary>Adds an item of the parameter, for the organisation of the filter box when one is chosen.</summary>
        private void AddItem()
        {
            if (parameter == null)
                return;
            EntityRecord item = ((PlanValueSmoSet)parameter.GetFields()["MoParameterItems"]).AddNew();
            item.GetFields()["Mo"].SetValue(moFilterBox.Value);
            allRows.Add(NewRow(item));
            RefreshRows();
        }

        /// <summary>Deletes an item of the parameter (when the parameter is saved).</summary>
        private void DeleteItem(MoParameterItemRow row)
        {
            if (row == null)
                return;
            ((PlanValueSmoSet)parameter.GetFields()["MoParameterItems"]).Remove(row.Record);
            _deletedObjects.Add(row.Record);
            allRows.Remove(row);
            RefreshRows();
        }

        /// <summary>Shows the rows of the organisation chosen in the filter.</summary>
        private void RefreshRows()
        {
            _sourcelist.Clear();
            _sourcelist.AddRange(allRows.Where(r => moFilterBox.Value == null || EntityRecord.AreEqual(moFilterBox.Value, r.Record.GetFields()["Mo"].Value as EntityRecord)));
            gctrl.DataSource = null;
            gctrl.DataSource = _sourcelist;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.parameterPanel = new Panel();
            this.label8 = new Label();
            this.moParameterLinkBox = new LinkBox();
            this.label1 = new Label();
            this.periodLb = new LinkBox();
            this.showAllContainer = new Panel();
            this.showAllBtn = new Button();
            this.middlePanel = new TableLayoutPanel();
            this.filterPanel = new FlowLayoutPanel();
            this.moFilterBox = new LinkBox();
            this.addlink = new LinkLabel();
            this.dellink = new LinkLabel();
            this.controller = new DevExpress.Utils.ToolTipController();
            this.gctrl = new DevExpress.XtraGrid.GridControl();
            this.mainView = new AdvBandedGridView();
            this.categoryBand = new GridBand();
            this.datesBand = new GridBand();
            this.bandedGridColumn1 = new BandedGridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.DefaultMainViewtRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.parameterPanel.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // label8, moParameterLinkBox
            // 
            this.label8.Name = "label8";
            this.label8.Text = "Параметр";
            this.label8.Location = new System.Drawing.Point(12, 11);
            this.label8.Size = new System.Drawing.Size(70, 17);
            this.moParameterLinkBox.Name = "moParameterLinkBox";
            this.moParameterLinkBox.DataName = "FIES.MO_PARAMETER";
            this.moParameterLinkBox.Location = new System.Drawing.Point(85, 8);
            this.moParameterLinkBox.Size = new System.Drawing.Size(300, 23);
            // 
            // label1, periodLb
            // 
            this.label1.Name = "label1";
            this.label1.Text = "Период";
            this.label1.Location = new System.Drawing.Point(395, 11);
            this.label1.Size = new System.Drawing.Size(60, 17);
            this.periodLb.Name = "periodLb";
            this.periodLb.DataName = "FIES.PLAN_PERIOD";
            this.periodLb.Location = new System.Drawing.Point(458, 8);
            this.periodLb.Size = new System.Drawing.Size(180, 23);
            // 
            // showAllBtn
            // 
            this.showAllBtn.Name = "showAllBtn";
            this.showAllBtn.Text = "Показать все";
            this.showAllBtn.Dock = DockStyle.Fill;
            this.showAllContainer.Name = "showAllContainer";
            this.showAllContainer.Location = new System.Drawing.Point(650, 6);
            this.showAllContainer.Size = new System.Drawing.Size(120, 27);
            this.showAllContainer.Controls.Add(this.showAllBtn);
            // 
            // parameterPanel
            // 
            this.parameterPanel.Name = "parameterPanel";
            this.parameterPanel.Dock = DockStyle.Top;
            this.parameterPanel.Height = 40;
            this.parameterPanel.Controls.Add(this.label8);
            this.parameterPanel.Controls.Add(this.moParameterLinkBox);
            this.parameterPanel.Controls.Add(this.label1);
            this.parameterPanel.Controls.Add(this.periodLb);
            this.parameterPanel.Controls.Add(this.showAllContainer);
            // 
            // filterPanel: the organisation's filter box and the links that add and delete items
            // 
            this.moFilterBox.Name = "moFilterBox";
            this.moFilterBox.DataName = "FIES.MO";
            this.moFilterBox.Size = new System.Drawing.Size(260, 23);
            this.addlink.Name = "addlink";
            this.addlink.Text = "Добавить";
            this.addlink.AutoSize = true;
            this.addlink.Margin = new Padding(12, 8, 3, 3);
            this.dellink.Name = "dellink";
            this.dellink.Text = "Удалить";
            this.dellink.AutoSize = true;
            this.dellink.Margin = new Padding(3, 8, 3, 3);
            this.filterPanel.Name = "filterPanel";
            this.filterPanel.Dock = DockStyle.Fill;
            this.filterPanel.Controls.Add(new Label { Name = "moFilterLabel", Text = "МО", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            this.filterPanel.Controls.Add(this.moFilterBox);
            this.filterPanel.Controls.Add(this.addlink);
            this.filterPanel.Controls.Add(this.dellink);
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
            this.datesBand.Name = "datesBand";
            this.datesBand.Caption = "Период действия";
            this.bandedGridColumn1.Name = "bandedGridColumn1";
            this.mainView.Name = "mainView";
            this.mainView.Bands.Add(this.categoryBand);
            this.mainView.Bands.Add(this.datesBand);
            this.gctrl.Name = "gctrl";
            this.gctrl.Dock = DockStyle.Fill;
            this.gctrl.RepositoryItems.Add(this.DefaultMainViewtRepositoryItemTextEdit);
            this.gctrl.MainView = this.mainView;
            // 
            // MoParametersForm
            // 
            this.ClientSize = new System.Drawing.Size(900, 560);
            this.Controls.Add(this.gctrl);
            this.Controls.Add(this.middlePanel);
            this.Controls.Add(this.parameterPanel);
            this.Name = "MoParametersForm";
            this.Text = "Параметры МО";
            this.parameterPanel.ResumeLayout(false);
            this.middlePanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// A row of the parameters grid: an item of the parameter, a cell its value of a value type.
    /// </summary>
    public class MoParameterItemRow
    {
        /// <summary>The value type of each value column.</summary>
        public Dictionary<string, EntityRecord> Cells { get; set; }

        /// <summary>The item the row shows (FIES.MO_PARAMETER_ITEM).</summary>
        public EntityRecord Record { get; set; }

        /// <summary>The organisation's name, a date of the item, or its value of the column's type (null: none).</summary>
        public object GetValue(string fieldName)
        {
            EntityRecord type;
            if (Cells == null || !Cells.TryGetValue(fieldName, out type))
            {
                object value = Record.GetFields()[fieldName].Value;
                return value is EntityRecord ? ((EntityRecord)value).GetDisplayText() : value;
            }
            EntityRecord found = Find(type);
            return found == null || !found.GetFields().Contains("Value") ? null : found.GetFields()["Value"].Value;
        }

        /// <summary>Sets a date of the item or its value of the column's type.</summary>
        public void SetValue(string fieldName, object value)
        {
            EntityRecord type;
            if (Cells == null || !Cells.TryGetValue(fieldName, out type))
            {
                if (fieldName != "Mo")
                    Record.GetFields()[fieldName].SetValue(value);
                return;
            }
            EntityRecord found = Find(type);
            if (found != null && found.GetFields().Contains("Value"))
                found.GetFields()["Value"].SetValue(value);
        }

        private EntityRecord Find(EntityRecord type)
        {
            return ((PlanValueSmoSet)Record.GetFields()["MoParameterValues"]).FirstOrDefault(v => EntityRecord.AreEqual(v.GetFields()["MoParameterValueType"].Value as EntityRecord, type));
        }
    }
}

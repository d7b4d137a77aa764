using System;
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.BandedGrid;
using EntityFactories;
using FIES.Client.CustomClasses;

namespace FIES.Client.PlanForms
{
    /// <summary>
    /// The split settings of a plan request (FIES.SPLIT_SETTINGS): the month amounts by which its
    /// volumes are split, one grid row of twelve month columns.
    /// </summary>
    [VCLib.Patterns.Client.DataEntryForm.DataForm("FIES.SPLIT_SETTINGS")]
    partial class SplitSettingsForm
    {
        public SplitSettingsForm()
        {
            _runtimeProxyTypes = new Dictionary<Type, Type>();
            _viewMode = PlanViewMode.ByMonth;
            InitializeComponent();
            RecreateButton.Click += (sender, e) => RefreshGrid();
        }

        public override void LoadRecord(EntityRecord record)
        {
            base.LoadRecord(record);
            RefreshGrid();
        }

        /// <summary>The rows of the grid (one: the settings' months).</summary>
        public IList<object> Rows
        {
            get { return sourcelist; }
        }

        /// <summary>Makes the month columns and the row of the settings' months again.</summary>
        private void RefreshGrid()
        {
            _metadata = new PlanMetadata();
            _metadata.RecreateMonthMetadata(typeof(decimal));
            Type rowType;
            if (!_runtimeProxyTypes.TryGetValue(typeof(SplitSettingsRow), out rowType))
                _runtimeProxyTypes[typeof(SplitSettingsRow)] = rowType = ProxyGenerator.CreateType<SplitSettingsRow>(_metadata.MonthMetadata, "FIES.Client.PlanForms.SplitSettingsRow");
            mainGridView.Columns.Clear();
            valuesBand.Columns.Clear();
            foreach (KeyValuePair<string, GridColumnMetadata> month in _metadata.MonthMetadata.Columns)
            {
                var column = new BandedGridColumn { FieldName = month.Key, Caption = month.Value.Name, Visible = true, ColumnEdit = riCalcEdit };
                month.Value.RealColumn = column;
                mainGridView.Columns.Add(column);
                valuesBand.Columns.Add(column);
            }
            var row = (SplitSettingsRow)Activator.CreateInstance(rowType);
            row.Record = currentInfo;
            sourcelist = new List<object> { row };
            gctrl.DataSource = sourcelist;
            firstrefresh = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.controller = new DevExpress.Utils.ToolTipController();
            this.topPanel = new System.Windows.Forms.Panel();
            this.checkBoxPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.RecreateButton = new System.Windows.Forms.Button();
            this.gridPanel = new System.Windows.Forms.Panel();
            this.gctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.mainGridView = new BandedGridView();
            this.valuesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.smoParametersView = new DevExpress.XtraGrid.FIESGridView();
            this.categoryBand = new GridBand();
            this.valuesBand = new GridBand();
            this.commentgridBand = new GridBand();
            this.actionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reminderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parameterColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.smoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.actionButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mzActionsButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.riCalcEdit = new DevExpress.XtraEditors.Repository.RepositoryItemCalcEdit();
            this.topPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // RecreateButton
            // 
            this.RecreateButton.Name = "RecreateButton";
            this.RecreateButton.Text = "Обновить";
            this.RecreateButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.RecreateButton.Width = 110;
            // 
            // checkBoxPanel
            // 
            this.checkBoxPanel.Name = "checkBoxPanel";
            this.checkBoxPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // topPanel
            // 
            this.topPanel.Name = "topPanel";
            this.topPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.topPanel.Height = 30;
            this.topPanel.Controls.Add(this.checkBoxPanel);
            this.topPanel.Controls.Add(this.RecreateButton);
            // 
            // bands
            // 
            this.categoryBand.Name = "categoryBand";
            this.valuesBand.Name = "valuesBand";
            this.valuesBand.Caption = "Месяцы";
            this.commentgridBand.Name = "commentgridBand";
            this.mainGridView.Name = "mainGridView";
            this.mainGridView.Bands.AddRange(new GridBand[] { this.categoryBand, this.valuesBand, this.commentgridBand });
            this.valuesView.Name = "valuesView";
            this.smoParametersView.Name = "smoParametersView";
            this.actionColumn.Name = "actionColumn";
            this.paramColumn.Name = "paramColumn";
            this.reminderColumn.Name = "reminderColumn";
            this.parameterColumn.Name = "parameterColumn";
            this.smoColumn.Name = "smoColumn";
            // 
            // gctrl
            // 
            this.gctrl.Name = "gctrl";
            this.gctrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gctrl.ToolTipController = this.controller;
            this.gctrl.RepositoryItems.Add(this.riCalcEdit);
            this.gctrl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.mainGridView, this.valuesView, this.smoParametersView });
            this.gctrl.MainView = this.mainGridView;
            // 
            // gridPanel
            // 
            this.gridPanel.Name = "gridPanel";
            this.gridPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridPanel.Controls.Add(this.gctrl);
            // 
            // SplitSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(860, 200);
            this.Controls.Add(this.gridPanel);
            this.Controls.Add(this.topPanel);
            this.Name = "SplitSettingsForm";
            this.Text = "Настройки распределения";
            this.topPanel.ResumeLayout(false);
            this.gridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>The row of the split settings grid: a cell a month amount of the settings record.</summary>
    public class SplitSettingsRow
    {
        /// <summary>The settings the row shows.</summary>
        public EntityRecord Record { get; set; }

        /// <summary>The month's amount.</summary>
        public object GetValue(string fieldName)
        {
            return Record == null ? null : Record.GetFields()[fieldName].Value;
        }

        /// <summary>Sets the month's amount (a number; null clears it).</summary>
        public void SetValue(string fieldName, object value)
        {
            if (Record != null)
                Record.GetFields()[fieldName].SetValue(value == null ? (decimal?)null : Convert.ToDecimal(value));
        }
    }
}

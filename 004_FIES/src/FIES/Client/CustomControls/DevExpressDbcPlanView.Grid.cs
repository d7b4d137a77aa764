using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using FIES.Client.CustomClasses;
using VCLib.Client;

namespace FIES.Client.CustomControls {
    // The plan request forms' grid: one row a plan item, one column a section or a parameter of
    // the plan metadata; in review (PlanViewMode.OnApproval) each row gets the review buttons
    // (GroupActionButtonsClick) and a check box.
    public partial class DevExpressDbcPlanView {
        public partial class ColumnCreatedEventArgs {
            public ColumnCreatedEventArgs(string columnName, GridColumnMetadata columnMetadata) {
                _columnName = columnName;
                _columnMetadata = columnMetadata;
            }

            /// <summary>The field name of the column made.</summary>
            public string Key {
                get { return _columnName; }
            }

            /// <summary>The settings of the column made (RealColumn: the grid column).</summary>
            public GridColumnMetadata Item {
                get { return _columnMetadata; }
            }
        }

        public DevExpressDbcPlanView() {
            Controllers = new DbControllers(this);
            sourceList = new List<object>();
            editorRects = new Hashtable();
            viewMode = PlanViewMode.Default;
            InitializeComponent();
            mzActionsButtons.ButtonClick += (sender, e) => _mzActionsButtonPressed?.Invoke(sender, e);
        }

        /// <summary>The view the grid shows now: the months' view by month, else the main view.</summary>
        [Browsable(false)]
        public GridView CurrentView {
            get { return (GridView)gctrl.MainView; }
        }

        /// <summary>Another view became the current one (CurrentView).</summary>
        public event EventHandler CurrentViewChanged;

        /// <summary>How the plan is shown; ByMonth shows the months' view, OnApproval the review buttons.</summary>
        public PlanViewMode ViewMode {
            get { return viewMode; }
            set {
                viewMode = value;
                BaseView view = (value & PlanViewMode.ByMonth) == PlanViewMode.ByMonth && (value & PlanViewMode.ByParameters) != PlanViewMode.ByParameters ? (BaseView)monthGridView : mainGridView;
                if (gctrl.MainView != view) {
                    gctrl.MainView = view;
                    CurrentViewChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>A review button of a row was pressed (its Index: 0 apply, 1 unlock, 2 reject with a note).</summary>
        public event ButtonPressedEventHandler GroupActionButtonsClick {
            add { _mzActionsButtonPressed += value; }
            remove { _mzActionsButtonPressed -= value; }
        }

        /// <summary>A grid column was made for a column of the metadata.</summary>
        public event ColumnCreatedEventHandler OnColumnCreated {
            add { _columnCreated += value; }
            remove { _columnCreated -= value; }
        }

        /// <summary>Draws the cells of the values view (the values of a row's item).</summary>
        public event RowCellCustomDrawEventHandler ValuesViewCustomDrawCell {
            add { valuesView.CustomDrawCell += value; }
            remove { valuesView.CustomDrawCell -= value; }
        }

        /// <summary>A cell editor of the values view is about to open (Cancel keeps it closed).</summary>
        public event CancelEventHandler ValuesViewShowingEditor {
            add { valuesView.ShowingEditor += value; }
            remove { valuesView.ShowingEditor -= value; }
        }

        /// <summary>
        /// Shows the rows under the columns of the metadata: a grid column for each (told to
        /// OnColumnCreated), the check column and review buttons in review, then the totals.
        /// </summary>
        public void SetData(IPlanMetadata metadata, IList rows) {
            _metadata = metadata;
            _monthMetadata = metadata.MonthMetadata;
            mainGridView.Columns.Clear();
            valuesBand.Columns.Clear();
            categoryBand.Columns.Clear();
            commentgridBand.Columns.Clear();
            bool onApproval = (viewMode & PlanViewMode.OnApproval) == PlanViewMode.OnApproval;
            CheckedColumn.Visible = onApproval;
            if (onApproval) {
                mainGridView.Columns.Add(CheckedColumn);
                categoryBand.Columns.Add(CheckedColumn);
            }
            foreach (KeyValuePair<string, GridColumnMetadata> column in metadata.Columns) {
                var gridColumn = new BandedGridColumn { FieldName = column.Key, Caption = column.Value.Name, Visible = !column.Value.Hide, Tag = column };
                column.Value.RealColumn = gridColumn;
                mainGridView.Columns.Add(gridColumn);
                (column.Value.AttrObject is PlanParameters.ParameterDefinition ? valuesBand : categoryBand).Columns.Add(gridColumn);
                _columnCreated?.Invoke(this, new ColumnCreatedEventArgs(column.Key, column.Value));
            }
            if (onApproval) {
                actionColumn.Visible = true;
                actionColumn.ColumnEdit = mzActionsButtons;
                mainGridView.Columns.Add(actionColumn);
                commentgridBand.Columns.Add((BandedGridColumn)actionColumn);
            }
            sourceList = new List<object>(rows.Cast<object>());
            gctrl.DataSource = sourceList;
            mainGridView.RefreshData();
            mainGridView.UpdateTotalSummary();
            _dataChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The rows shown.</summary>
        [Browsable(false)]
        public IList<object> Rows {
            get { return sourceList; }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gctrl = new DevExpress.XtraGrid.FIESGridControl();
            this.mainGridView = new AdvBandedGridView();
            this.monthGridView = new AdvBandedGridView();
            this.valuesView = new GridView();
            this.smoParametersView = new DevExpress.XtraGrid.FIESGridView();
            this.categoryBand = new GridBand();
            this.valuesBand = new GridBand();
            this.commentgridBand = new GridBand();
            this.month_categoryBand = new GridBand();
            this.month_valuesBand = new GridBand();
            this.month_commentgridBand = new GridBand();
            this.CheckedColumn = new BandedGridColumn();
            this.actionColumn = new BandedGridColumn();
            this.paramColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.reminderColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.paramIndexColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.parameterColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.smoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.actionButtonEdit = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemButtonEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.mzActionsButtons = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.repositoryItemMemoExEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemMemoExEdit();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemRichTextEdit();
            this.DefaultSmoRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.DefaultMainViewtRepositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.SuspendLayout();
            // 
            // bands
            // 
            this.categoryBand.Name = "categoryBand";
            this.categoryBand.Caption = "Разделы";
            this.valuesBand.Name = "valuesBand";
            this.valuesBand.Caption = "Показатели";
            this.commentgridBand.Name = "commentgridBand";
            this.commentgridBand.Caption = "Рассмотрение";
            this.month_categoryBand.Name = "month_categoryBand";
            this.month_valuesBand.Name = "month_valuesBand";
            this.month_commentgridBand.Name = "month_commentgridBand";
            this.mainGridView.Bands.AddRange(new GridBand[] { this.categoryBand, this.valuesBand, this.commentgridBand });
            this.monthGridView.Bands.AddRange(new GridBand[] { this.month_categoryBand, this.month_valuesBand, this.month_commentgridBand });
            // 
            // CheckedColumn
            // 
            this.CheckedColumn.Name = "CheckedColumn";
            this.CheckedColumn.Caption = "Отметка";
            this.CheckedColumn.FieldName = "Checked";
            this.CheckedColumn.ColumnEdit = this.repositoryItemCheckEdit1;
            // 
            // actionColumn
            // 
            this.actionColumn.Name = "actionColumn";
            this.actionColumn.Caption = "Статус";
            this.actionColumn.FieldName = "Status";
            // 
            // mzActionsButtons
            // 
            this.mzActionsButtons.Buttons.AddRange(new EditorButton[] {
                new EditorButton { Caption = "Принять" },
                new EditorButton { Caption = "Разблокировать" },
                new EditorButton { Caption = "Отклонить" } });
            // 
            // valuesView
            // 
            this.valuesView.Name = "valuesView";
            this.paramColumn.Name = "paramColumn";
            this.paramColumn.FieldName = "Parameter";
            this.paramColumn.Caption = "Показатель";
            this.reminderColumn.Name = "reminderColumn";
            this.reminderColumn.FieldName = "Reminder";
            this.reminderColumn.Caption = "Примечание";
            this.valuesView.Columns.Add(this.paramColumn);
            this.valuesView.Columns.Add(this.reminderColumn);
            this.smoParametersView.Name = "smoParametersView";
            this.mainGridView.Name = "mainGridView";
            this.monthGridView.Name = "monthGridView";
            // 
            // gctrl
            // 
            this.gctrl.Name = "gctrl";
            this.gctrl.Dock = DockStyle.Fill;
            this.gctrl.ViewCollection.AddRange(new BaseView[] { this.mainGridView, this.monthGridView, this.valuesView, this.smoParametersView });
            this.gctrl.RepositoryItems.Add(this.mzActionsButtons);
            this.gctrl.RepositoryItems.Add(this.repositoryItemCheckEdit1);
            this.gctrl.MainView = this.mainGridView;
            // 
            // DevExpressDbcPlanView
            // 
            this.Controls.Add(this.gctrl);
            this.Name = "DevExpressDbcPlanView";
            this.Size = new System.Drawing.Size(640, 320);
            this.ResumeLayout(false);
        }
    }
}

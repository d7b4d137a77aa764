/*
 * Shows plan requests for review and approval: every parameter column holds ValueObject cells,
 * edit and add buttons are removed, and approval buttons are shown instead. The constructor and
 * InitGrid attach handlers for drawing, summaries and the row action buttons. The custom summary
 * adds up each row's NewValue once per calculation pass. Clicking an action button finds the row
 * under the mouse and sets its status, asking for a note only for the third button.
 */
using System;
using DevExpress.XtraGrid.Views.Base;
using System.Drawing;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.Utils;
using FIES.Client.CustomClasses;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Client.GenericForms;
using FIES.Entities;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using System.Windows.Forms;
using VCLib.Client.GenericEntities;
using FIES.Client.ProxyClasses;
using FIES.Client.CustomControls;
using System.ComponentModel;
using ParameterBase = PlanParameters.ParameterDefinition;

namespace FIES.Client.PlanForms
{
    /// <summary>
    /// Форма просмотра заявок ТФОМС и форма рассмотрения заявок МЗ
    /// </summary>
    class PlanRequestTfomsOrMZForm : BasePlanRequestForm
    {
        public PlanRequestTfomsOrMZForm() : base()
        {
            planRequestView.CurrentViewChanged += planRequestView_CurrentViewChanged;
            // Runs the handler once so the view that is current at construction also gets its
            // scroll and summary handlers.
            planRequestView_CurrentViewChanged(this, EventArgs.Empty);
            planRequestView.ValuesViewCustomDrawCell += valuesView_CustomDrawCell;
            planRequestView.ValuesViewShowingEditor += valuesView_ShowingEditor;
        }

        /// <summary>
        /// Применяется для обработки события обновления верхней строки в гриде для того чтобы при прокрутке контролы корректности текущего
        /// представления перерисовывались
        /// </summary>
        private void planRequestView_CurrentViewChanged(object sender, EventArgs e)
        {
            // Removing before adding keeps a view that becomes current again from getting the same
            // handler twice.
            planRequestView.CurrentView.TopRowChanged -= mainGridView_TopRowChanged;
            planRequestView.CurrentView.TopRowChanged += mainGridView_TopRowChanged;
            planRequestView.CurrentView.CustomSummaryCalculate -= CurrentView_CustomSummaryCalculate;
            planRequestView.CurrentView.CustomSummaryCalculate += CurrentView_CustomSummaryCalculate;
        }

        protected override string ProxyClassName
        {
            get
            {
                // Adds the suffix to the base name, so a base name "X" becomes "XMZ".
                return string.Format("{0}MZ", base.ProxyClassName);
            }
        }

        protected override void InitGrid()
        {
            base.InitGrid();
            _metadata.RecreateMonthMetadata(typeof(ValueObject));
            // The bitwise OR adds the OnApproval flag and keeps any mode flags the base already
            // set.
            planRequestView.ViewMode |= PlanViewMode.OnApproval;
            planRequestView.GroupActionButtonsClick += mzActionsButtonsGroup_ButtonClick;
            planRequestView.OnColumnCreated += planRequestView_OnColumnCreated;
            planRequestView.CurrentView.CustomSummaryCalculate += CurrentView_CustomSummaryCalculate;
        }

        /// <summary>
        /// Start resets the total to zero and stores a fresh list of counted row handles in the
        /// summary item's Tag. Calculate relies on that list and skips rows already in it, so a row
        /// is added once per pass even if Calculate runs again for it. Example: rows 0 and 1 with
        /// NewValue 5 and 2.5 give 7.5, and a repeat of row 0 leaves 7.5.
        /// </summary>
        private void CurrentView_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e)
        {
            GridSummaryItem item = (GridSummaryItem)e.Item;
            switch (e.SummaryProcess)
            {
                case CustomSummaryProcess.Calculate:
                    GridView gridView = sender as GridView;
                    ValueObject valObj = gridView.GetRowCellValue(e.RowHandle, item.FieldName) as ValueObject;
                    // Cells that are not ValueObject, such as null or empty cells, add nothing to
                    // the total.
                    if (valObj != null && !((List<int>)(item.Tag)).Contains(e.RowHandle))
                    {
                        e.TotalValue = ((decimal)e.TotalValue) + valObj.NewValue;
                        ((List<int>)(item.Tag)).Add(e.RowHandle);
                    }
                    break;
                case CustomSummaryProcess.Finalize:
                    break;
                case CustomSummaryProcess.Start:
                    e.TotalValue = decimal.Zero;
                    item.Tag = new List<int>();
                    break;
            }
        }

        private void planRequestView_OnColumnCreated(object sender, DevExpressDbcPlanView.ColumnCreatedEventArgs e)
        {
            // Only parameter columns get a total, and it uses the custom summary computed above.
            if (e.Item.AttrObject is ParameterBase)
            {
                BandedGridColumn column = (BandedGridColumn)e.Item.RealColumn;
                // The format shows up to six decimal places without trailing zeros, so 7.5 shows
                // as "7.5" and 1.1234567 as "1.123457".
                column.Summary.Add(DevExpress.Data.SummaryItemType.Custom, e.Key, "{0:0.######}");
            }
        }

        public override void RefreshGridControl()
        {
            if (PlanRequest != null)
            {
                // On the first refresh with a loaded request, the add, multi-add, delete and
                // month-init buttons and their separators are removed, and the apply, unlock and
                // check/uncheck-all buttons are shown.
                if (firstrefresh)
                {
                    this.toolStrip1.Items.Remove(this.separator1);
                    this.toolStrip1.Items.Remove(this.separator2);
                    this.toolStrip1.Items.Remove(this.separator3);
                    this.toolStrip1.Items.Remove(this.addStripButton);
                    this.toolStrip1.Items.Remove(this.multiAddStripButton);
                    this.toolStrip1.Items.Remove(this.deleteStripButton);
                    this.toolStrip1.Items.Remove(this.initmonthsStripButton);
                    moLinkBox.AllowDropDown = true;
                    yearLinkBox.AllowDropDown = true;

                    this.separator7.Visible = true;
                    this.applyStripButton.Visible = true;
                    this.separator8.Visible = true;
                    this.unlockStripButton.Visible = true;
                    this.checkAllStripButton.Visible = true;
                    this.uncheckAllItemStripButton.Visible = true;
                }
            }
            // The base refresh runs even when no request is loaded.
            base.RefreshGridControl();
        }

        protected override GridColumnMetadata AddParameter(ParameterBase pp)
        {
            GridColumnMetadata cmd = base.AddParameter(pp);
            // The summary handler reads these cells as ValueObject, so every parameter column must
            // use this type.
            cmd.ColumnType = typeof(ValueObject);
            return cmd;
        }

        private void mainGridView_TopRowChanged(object sender, EventArgs e)
        {
            // Repaints only the strip where the action buttons are drawn, over the full view
            // height, so they are drawn again at the new scroll position.
            planRequestView.CurrentView.InvalidateRect(new Rectangle(planRequestView.mzButtonsPozitionX, 0, planRequestView.mzButtonsPozitionWidth, planRequestView.CurrentView.ViewRect.Height));
        }

        private void valuesView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
        {
            GridView valuesView = sender as GridView;
            if (valuesView == null)
                return;

            PlanValueProxy pvp = valuesView.GetRow(e.RowHandle) as PlanValueProxy;
            if (pvp != null)
            {
                // Rows holding a PlanValueProxy get a grey background in every column except
                // "Reminder".
                if (e.Column.FieldName != "Reminder")
                {
                    e.Appearance.BackColor = Color.FromArgb(230, 230, 230);
                }
            }
        }

        private void valuesView_ShowingEditor(object sender, CancelEventArgs e)
        {
            // Every editor is cancelled, so no cell in the values view can be edited.
            e.Cancel = true;
        }

        protected void mzActionsButtonsGroup_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The button event does not say which row was clicked, so the row is found from the
            // current mouse position.
            Point pt = planRequestView.CurrentView.GridControl.PointToClient(Control.MousePosition);
            GridHitInfo info = planRequestView.CurrentView.CalcHitInfo(pt);

            // Only the button at index 2 asks for a note first, and when no note comes back the
            // status is left unchanged. The other buttons set the status with no note.
            if (e.Button.Index == 2)
            {
                VCTouchedValue mainNote = ((VCTouchedValue)mainDataStore.GetAllData("FIES.PLAN_NOTE", true))
                    .GetStaticData(true, this.RequestCardCaption, this, new VCTouchedEventManager(
                    VCTouchedEventType.KeyValueChanged, VCTouchedEventType.ValueObjectChanged)) as VCTouchedValue;
                if (mainNote != null)
                    this.SetStatus(info.View, info.RowHandle, e, mainNote);
            }
            else
            {
                this.SetStatus(info.View, info.RowHandle, e, null);
            }

            // The card caption is reset after every click, whether or not a status was set.
            ResetRequestCardCaption();
        }
    }
}

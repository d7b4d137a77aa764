using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Views.Grid;
using EntityFactories;
using FIES.Client.CustomClasses;
using FIES.Client.ProxyClasses;
using VCLib.Client.GenericForms;
using ParameterBase = PlanParameters.ParameterDefinition;
using PlanItem = FiesPlanItems.PathSegments;
using PlanValue = PlanValues.PlanValue;

namespace FIES.Client.PlanForms
{
    // The grid of the plan request forms: one row a plan item of the request (PlanRequestRow, of a
    // type made at run time with one property a column), one column a parameter of its values; in
    // review the rows' statuses are set (SetStatus) and saved with the request.
    public abstract partial class BasePlanRequestForm
    {
        /// <summary>The status of a value sent for review (and unlocked again).</summary>
        public const int StatusOnReview = 1;
        /// <summary>The status of an accepted value.</summary>
        public const int StatusApplied = 2;
        /// <summary>The status of a rejected value (with a note).</summary>
        public const int StatusRejected = 3;

        /// <summary>The records the form makes besides its request (notes, split settings), in the request's data context.</summary>
        protected PlanDataStore mainDataStore;
        private string requestCardCaption;
        private EntityRecord splitSettings;

        protected BasePlanRequestForm()
        {
            _runtimeProxyTypes = new Dictionary<Type, Type>();
            InitializeComponent();
            firstrefresh = true;
            checkAllStripButton.Click += (sender, e) => CheckAll(true);
            uncheckAllItemStripButton.Click += (sender, e) => CheckAll(false);
            applyStripButton.Click += (sender, e) => SetCheckedStatus(StatusApplied);
            unlockStripButton.Click += (sender, e) => SetCheckedStatus(StatusOnReview);
            splitSettingsButton.Click += (sender, e) => ShowSplitSettings();
            addStripButton.Click += (sender, e) => AddItem();
            multiAddStripButton.Click += (sender, e) => CopyItems();
            deleteStripButton.Click += (sender, e) => DeleteItem();
            printStripButton.Click += (sender, e) => planRequestView.gctrl.ShowRibbonPrintPreview();
        }

        /// <summary>The request the form shows.</summary>
        protected PlanRequests.PlanRequestEntity PlanRequest
        {
            get { return currentInfo as PlanRequests.PlanRequestEntity; }
        }

        /// <summary>The name of the rows' type made at run time.</summary>
        protected virtual string ProxyClassName
        {
            get { return "FIES.Client.PlanForms.PlanRequestRow"; }
        }

        /// <summary>The caption of the request's card: its organisation, number and date.</summary>
        protected string RequestCardCaption
        {
            get
            {
                if (requestCardCaption == null && PlanRequest != null)
                {
                    EntityRecord mo = PlanRequest.GetFields()["Mo"].Value as EntityRecord;
                    requestCardCaption = string.Format("Заявка {0} № {1} от {2:d}", mo == null ? string.Empty : mo.GetDisplayText(), PlanRequest.GetFields()["Number"].Value, PlanRequest.GetFields()["DocumentDate"].Value);
                }
                return requestCardCaption;
            }
        }

        /// <summary>Makes the caption of the request's card again (after its values changed).</summary>
        protected void ResetRequestCardCaption()
        {
            requestCardCaption = null;
            Text = RequestCardCaption ?? Text;
        }

        /// <summary>The rows of the grid.</summary>
        public IEnumerable<PlanRequestRow> Rows
        {
            get { return planRequestView.Rows.Cast<PlanRequestRow>(); }
        }

        public override void LoadRecord(EntityRecord record)
        {
            base.LoadRecord(record);
            mainDataStore = new PlanDataStore(record.GetContext());
            splitSettings = null;
            firstrefresh = true;
            InitGrid();
            RefreshGridControl();
        }

        /// <summary>Makes the grid's metadata: a column for each parameter of the request's values.</summary>
        protected virtual void InitGrid()
        {
            _metadata = new PlanMetadata();
            if (PlanRequest == null)
                return;
            foreach (PlanItem item in PlanRequest.GetPlanItems())
                foreach (PlanValue value in item.PlanValues)
                    if (value.GetPlanParameter() != null)
                        AddParameter(value.GetPlanParameter());
        }

        /// <summary>Adds the column of a parameter to the grid's metadata.</summary>
        protected virtual GridColumnMetadata AddParameter(ParameterBase pp)
        {
            return _metadata.AddParameter(pp);
        }

        /// <summary>Shows the request's items in the grid again, under the metadata's columns.</summary>
        public virtual void RefreshGridControl()
        {
            // The type is made once per name and set of columns.
            Type rowType = ProxyGenerator.CreateType<PlanRequestRow>(_metadata, ProxyClassName);
            _runtimeProxyTypes[typeof(PlanRequestRow)] = rowType;
            var rows = new List<object>();
            if (PlanRequest != null)
                foreach (PlanItem item in PlanRequest.GetPlanItems())
                {
                    var row = (PlanRequestRow)Activator.CreateInstance(rowType);
                    row.Metadata = _metadata;
                    row.PlanItem = item;
                    rows.Add(row);
                }
            planRequestView.SetData(_metadata, rows);
            firstrefresh = false;
        }

        /// <summary>
        /// Sets the status of the row's values by the review button pressed (0 accept, 1 unlock,
        /// 2 reject); a rejected row keeps the note, linked to its item and the request. The
        /// values are saved with the request.
        /// </summary>
        protected void SetStatus(GridView view, int rowHandle, ButtonPressedEventArgs e, VCTouchedValue note)
        {
            var row = view == null ? null : view.GetRow(rowHandle) as PlanRequestRow;
            if (row == null || e == null)
                return;
            int status = e.Button.Index == 0 ? StatusApplied : e.Button.Index == 1 ? StatusOnReview : StatusRejected;
            if (note != null)
            {
                note.Record.GetFields()["PlanItem"].SetValue(row.PlanItem);
                note.Record.GetFields()["PlanRequest"].SetValue(PlanRequest);
                note.Record.GetContext().Save(note.Record);
                row.PlanItem.GetFields()["PlanNote"].SetValue(note.Record);
            }
            row.SetStatus(status);
            view.RefreshData();
        }

        /// <summary>
        /// Adds copies of plan items to the request: the items of its organisation checked in the
        /// copy window (of the request's period or another), with their values.
        /// </summary>
        private void CopyItems()
        {
            if (PlanRequest == null)
                return;
            using (var form = new PlanRequestCopyForm(PlanRequest.GetMo(), PlanRequest.GetPlanPeriod()))
            {
                if (form.ShowDialog(this) != System.Windows.Forms.DialogResult.OK || form.SelectedRows.Count == 0)
                    return;
                Fies.Planning.PeriodCache.CopyPlanItems(PlanRequest, form.SelectedRows);
            }
            InitGrid();
            RefreshGridControl();
        }

        /// <summary>Adds an item to the request with a value of each parameter of the grid (none yet: 0).</summary>
        private void AddItem()
        {
            if (PlanRequest == null)
                return;
            var item = (PlanItem)PlanRequest.GetPlanItems().AddNew();
            foreach (ParameterBase parameter in _metadata.Parameters)
            {
                var value = (PlanValue)item.PlanValues.AddNew();
                value.SetPlanParameter(parameter);
                value.GetValue().SetValue(0m);
            }
            RefreshGridControl();
        }

        /// <summary>Removes the item of the chosen row from the request; it is deleted when the request is saved.</summary>
        private void DeleteItem()
        {
            var row = planRequestView.CurrentView.GetFocusedRow() as PlanRequestRow;
            if (PlanRequest == null || row == null)
                return;
            PlanRequest.GetPlanItems().Remove(row.PlanItem);
            RefreshGridControl();
        }

        /// <summary>
        /// Opens the request's split settings (the first of them, else new ones for the request)
        /// in their window, which saves them.
        /// </summary>
        private void ShowSplitSettings()
        {
            if (PlanRequest == null || PlanRequest.IsNew)
                return;
            EntityRecord settings = splitSettings ?? PlanRequest.SplitSettings().FirstOrDefault();
            VCTouchedValue value;
            if (settings == null)
            {
                value = (VCTouchedValue)mainDataStore.GetAllData("FIES.SPLIT_SETTINGS", true);
                value.Record.GetFields()["PlanRequest"].SetValue(PlanRequest);
            }
            else
                value = new VCTouchedValue(settings);
            // New settings stored by their window are the request's settings from then on.
            if (value.GetStaticData(true, RequestCardCaption, this, null) != null)
                splitSettings = value.Record;
        }

        private void CheckAll(bool check)
        {
            foreach (PlanRequestRow row in Rows)
                row.Checked = check;
            planRequestView.CurrentView.RefreshData();
        }

        private void SetCheckedStatus(int status)
        {
            foreach (PlanRequestRow row in Rows.Where(r => r.Checked))
                row.SetStatus(status);
            planRequestView.CurrentView.RefreshData();
            ResetRequestCardCaption();
        }
    }

    /// <summary>
    /// A row of the plan request grid: one plan item, its cells by the columns of the metadata (a
    /// parameter column gives the item's value of the parameter as a ValueObject).
    /// </summary>
    public class PlanRequestRow
    {
        /// <summary>The columns of the row.</summary>
        public PlanMetadata Metadata { get; set; }

        /// <summary>The item the row shows.</summary>
        public PlanItem PlanItem { get; set; }

        /// <summary>Whether the row is checked for the review's group actions.</summary>
        public bool Checked { get; set; }

        /// <summary>The review status of the item's values (the highest of them; 0 none).</summary>
        public int Status
        {
            get { return PlanItem == null ? 0 : PlanItem.PlanValues.Cast<PlanValue>().Select(v => v.GetTfomsStatus().AsInt()).DefaultIfEmpty(0).Max(); }
        }

        /// <summary>Sets the review status of each of the item's values.</summary>
        public void SetStatus(int status)
        {
            foreach (PlanValue value in PlanItem.PlanValues)
                value.GetTfomsStatus().SetValue(status);
        }

        /// <summary>The cell of the column: the item's value of the column's parameter (null: none).</summary>
        public object GetValue(string fieldName)
        {
            GridColumnMetadata column;
            if (Metadata == null || PlanItem == null || !Metadata.Columns.TryGetValue(fieldName, out column))
                return null;
            PlanValue value = FindValue(column);
            return value == null ? null : new ValueObject(value.GetValue().Value.GetValueOrDefault(), null) { PrintOnlyNewValue = true };
        }

        /// <summary>Sets the amount of the item's value of the column's parameter (a number or a ValueObject).</summary>
        public void SetValue(string fieldName, object value)
        {
            GridColumnMetadata column;
            if (Metadata == null || PlanItem == null || !Metadata.Columns.TryGetValue(fieldName, out column))
                return;
            PlanValue planValue = FindValue(column);
            if (planValue == null)
                return;
            var cell = value as ValueObject;
            planValue.GetValue().SetValue(cell != null ? cell.NewValue : value == null ? (decimal?)null : Convert.ToDecimal(value));
        }

        private PlanValue FindValue(GridColumnMetadata column)
        {
            return PlanItem.PlanValues.Cast<PlanValue>().FirstOrDefault(v => EntityRecord.AreEqual(v.GetPlanParameter(), column.AttrObject));
        }
    }
}

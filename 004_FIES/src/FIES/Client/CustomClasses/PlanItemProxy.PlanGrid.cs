using System.Collections.Generic;
using System.Linq;
using PlanGrid;

namespace FIES.Client.CustomClasses
{
    // The plan grid's (PlanEditor.PlanGridForm) row: one item of the plan, its cells by the
    // columns of the plan metadata (a section column gives the item's value of the section, a
    // parameter column the item's value of the parameter).
    public partial class PlanItemProxy
    {
        private PlanMetadata metadata;
        private PlanMonthRecord planItem;
        private readonly Dictionary<string, object> cells = new Dictionary<string, object>();

        /// <summary>Raised when a cell changed the item (BaseObject: the item) or one of its values (BaseObject: the value).</summary>
        public override event ChangeBaseObjectEventHandler ObjectChanged;

        /// <summary>The columns of the row.</summary>
        public PlanMetadata Metadata
        {
            get { return metadata; }
            set
            {
                metadata = value;
                RefreshData();
            }
        }

        /// <summary>The item the row shows.</summary>
        public PlanMonthRecord PlanItem
        {
            get { return planItem; }
            set
            {
                planItem = value;
                RefreshData();
            }
        }

        public void AddChangeBaseObjectHandler(ChangeBaseObjectEventHandler handler)
        {
            ObjectChanged += handler;
        }

        /// <summary>Reads the cells from the item again.</summary>
        public void RefreshData()
        {
            cells.Clear();
            if (metadata == null || planItem == null)
                return;
            List<EntityFactories.EntityRecord> values = planItem.GetValues().ToList();
            foreach (KeyValuePair<string, GridColumnMetadata> column in metadata.GetColumns())
            {
                if (column.Value.AttrObject is PlanParameter)
                    cells[column.Key] = values.Cast<PlanFieldKey>().FirstOrDefault(v => EntityFactories.EntityRecord.AreEqual(v.GetParameter(), column.Value.AttrObject));
                else if (column.Value.ObjectPath != null)
                    cells[column.Key] = column.Value.ObjectPath.GetValue(planItem);
            }
        }

        /// <summary>The cell of the column (a section's record, or the item's value of a parameter; null: none).</summary>
        public object GetValue(string fieldName)
        {
            object value;
            return cells.TryGetValue(fieldName, out value) ? value : null;
        }

        /// <summary>
        /// Sets the cell of the column: a section's record goes into the item, a number into the
        /// amount of the item's value of the parameter; the handlers are told what changed.
        /// </summary>
        public void SetValue(string fieldName, object value)
        {
            GridColumnMetadata column;
            if (metadata == null || planItem == null || !metadata.GetColumns().TryGetValue(fieldName, out column))
                return;
            var args = new ChangeBaseObjectEventArgs { Path = column.ObjectPath == null ? null : column.ObjectPath.ToOption() as PriteTra.Expression.Path, OldValue = GetValue(fieldName), NewValue = value };
            var planValue = GetValue(fieldName) as PlanFieldKey;
            if (planValue != null)
            {
                if (value is PlanFieldKey)
                    return;
                planValue.GetAmount().SetValue(value);
                args.BaseObject = planValue;
            }
            else if (column.ObjectPath != null)
            {
                column.ObjectPath.SetValue(planItem, value);
                cells[fieldName] = value;
                args.BaseObject = planItem;
            }
            else
                return;
            ObjectChanged?.Invoke(this, args);
        }
    }
}

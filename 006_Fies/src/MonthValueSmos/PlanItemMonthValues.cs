/*
 * Holds a plan item's month values as a MonthValueCollection record, with a linked PlanValueSmo
 * stored among its fields and a total summed over the month fields. The factory overrides at the
 * end build new records of this same type and keep the data name the instance was created with.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using DataAccess;
using DataObjects;
using EntityFactories;
using Fies.MonthValues;
using PlanValueSmos;
using Schema;

namespace MonthValueSmos
{
    [Serializable]
    public class PlanItemMonthValues : MonthValueCollection
    {
        public static readonly FieldDescriptor PlanValueSmoField = new FieldDescriptor(nameof(PlanValueSmo));

        public PlanValueSmo PlanValueSmo
        {
            // The field is looked up by the property's name, so a null value returns null, and a
            // value of any other type throws on the cast.
            get { return (PlanValueSmo)Fields[nameof(PlanValueSmo)].Value; }
            set { Fields[nameof(PlanValueSmo)].SetValue(value); }
        }

        public decimal TotalAmount
        {
            get
            {
                // Example: month fields holding 10, DBNull and 5.5 give a total of 15.5.
                decimal totalPlanValue = 0;

                foreach (FieldDescriptor item in OrderedMonthValues)
                {
                    // Each filled month field is unboxed as decimal, so a non-decimal value
                    // throws here; empty fields are skipped. With no month fields the total is 0.
                    object monthValue = Fields[item].Value;
                    if (monthValue != null && !(monthValue is DBNull))
                        totalPlanValue += (decimal)monthValue;
                }

                return totalPlanValue;
            }
        }

        public Dictionary<ExpressionType, decimal> AmountsByMonth = new Dictionary<ExpressionType, decimal>();
        public bool IsActive;

        public Dictionary<string, bool> FlagsByName = new Dictionary<string, bool>();

        public PlanItemMonthValues() : base("CALDANIX.PLAN_ITEM_MONTH_VALUES_SMO") { }

        protected PlanItemMonthValues(string DataName) : base(DataName) { }

        protected PlanItemMonthValues(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue) { }

        protected PlanItemMonthValues(SerializationInfo info, StreamingContext context)
           : base(info, context)
        { }

        protected override EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return new PlanItemMonthValues(od, apartment, pkValue);
        }

        protected override EntityRecord CreateEmpty()
        {
            // Passing base.DataName instead of calling the parameterless constructor means the
            // empty copy keeps a custom or subclass data name.
            return new PlanItemMonthValues(base.DataName);
        }
    }
}

using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// An item (row) of a plan of the client (data object 541): the plan's values of it, one a parameter (PlanFieldKey), and the section values it is grouped by; the plan grid (PlanEditor.PlanGridForm) shows one row a record.
    /// </summary>
    [Serializable]
    public class PlanMonthRecord : NodeInterop.AccountState
    {
        protected PlanMonthRecord(string dataName) : base(dataName)
        {
        }

        protected PlanMonthRecord(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected PlanMonthRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>The key of the item's values (a child set of PlanFieldKey).</summary>
        public static BindingMode ValuesField { get; } = new BindingMode("Values");

        /// <summary>The item's values, one a parameter.</summary>
        public PlanValueSmoSet GetValues()
        {
            return (PlanValueSmoSet)GetFields()[ValuesField.Column];
        }
    }
}

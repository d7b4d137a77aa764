using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// A parameter a plan is made of (a column of the plan grid): its order and the amount a new value of it starts with.
    /// </summary>
    [Serializable]
    public class PlanParameter : NodeInterop.AccountState
    {
        protected PlanParameter(string dataName) : base(dataName)
        {
        }

        protected PlanParameter(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected PlanParameter(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static BindingMode DefaultAmountField { get; } = new BindingMode("DefaultAmount");
        public static BindingMode OrderField { get; } = new BindingMode("Order");

        /// <summary>The amount a new value of the parameter starts with (null or 0: the value is not split over months).</summary>
        public Fields.IntegerField GetDefaultAmount()
        {
            return (Fields.IntegerField)GetFields()[DefaultAmountField.Column];
        }
    }
}

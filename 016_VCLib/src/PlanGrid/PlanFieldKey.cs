using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// A value of a plan item (PlanMonthRecord): the amount planned for one parameter (PlanParameter) and its split over the twelve months (MonthlyValues).
    /// </summary>
    [Serializable]
    public class PlanFieldKey : NodeInterop.AccountState
    {
        protected PlanFieldKey(string dataName) : base(dataName)
        {
        }

        protected PlanFieldKey(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected PlanFieldKey(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static BindingMode ParameterField { get; } = new BindingMode("Parameter");
        public static BindingMode AmountField { get; } = new BindingMode("Amount");
        public static BindingMode MonthsField { get; } = new BindingMode("Months");

        /// <summary>The parameter the value is planned for.</summary>
        public PlanParameter GetParameter()
        {
            return (PlanParameter)GetFields()[ParameterField.Column].Value;
        }

        public void SetParameter(PlanParameter parameter)
        {
            GetFields()[ParameterField.Column].SetValue(parameter);
        }

        /// <summary>The amount planned.</summary>
        public Fields.IntegerField GetAmount()
        {
            return (Fields.IntegerField)GetFields()[AmountField.Column];
        }

        /// <summary>The split of the amount over the months (null: not split).</summary>
        public MonthlyValues GetMonths()
        {
            return (MonthlyValues)GetFields()[MonthsField.Column].Value;
        }

        public void SetMonths(NodeInterop.AccountState months)
        {
            GetFields()[MonthsField.Column].SetValue(months);
        }

        /// <summary>The value as the plan grid shows it in its cell: the amount (empty when none).</summary>
        public override string ToString()
        {
            return GetAmount().IsNull() ? string.Empty : GetAmount().GetNumber().ToString();
        }
    }
}

using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// A requirement of a plan rule (PlanFilterRule): the amount of a parameter the matching items must reach together, for one fill method (FillMethod).
    /// </summary>
    [Serializable]
    public class RuleRequirement : NodeInterop.AccountState
    {
        protected RuleRequirement(string dataName) : base(dataName)
        {
        }

        protected RuleRequirement(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RuleRequirement(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static BindingMode FillMethodField { get; } = new BindingMode("FillMethod");
        public static BindingMode ParameterField { get; } = new BindingMode("Parameter");
        public static BindingMode AmountField { get; } = new BindingMode("Amount");

        public FillMethod GetFillMethod()
        {
            return (FillMethod)GetFields()[FillMethodField.Column].Value;
        }

        public PlanParameter GetParameter()
        {
            return (PlanParameter)GetFields()[ParameterField.Column].Value;
        }

        /// <summary>The amount required (null: none).</summary>
        public Fields.IntegerField GetAmount()
        {
            return (Fields.IntegerField)GetFields()[AmountField.Column];
        }
    }
}

using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

namespace PlanGrid
{
    /// <summary>
    /// A rule a plan is checked by (data object 546, of a period and a plan): the items its section values match must together reach the amounts of its requirements (RuleRequirement).
    /// </summary>
    [Serializable]
    public class PlanFilterRule : NodeInterop.AccountState
    {
        protected PlanFilterRule(string dataName) : base(dataName)
        {
        }

        protected PlanFilterRule(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected PlanFilterRule(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public static BindingMode PeriodField { get; } = new BindingMode("Period");
        public static BindingMode PlanField { get; } = new BindingMode("Plan");
        public static BindingMode RequirementsField { get; } = new BindingMode("Requirements");

        /// <summary>The key field of the rule.</summary>
        public KeyFields.IdField GetKeyRef()
        {
            return (KeyFields.IdField)GetFields()[KeyColumn.Column];
        }

        /// <summary>The requirements of the rule (RuleRequirement).</summary>
        public PlanValueSmoSet GetRequirements()
        {
            return (PlanValueSmoSet)GetFields()[RequirementsField.Column];
        }
    }
}

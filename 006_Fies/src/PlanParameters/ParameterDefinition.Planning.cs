using System;

namespace PlanParameters
{
    /// <summary>
    /// What Fies.Planning.PeriodCache reads of a plan parameter, on the parameter's own columns:
    /// its options (flag 1 = the year value is edited in protocols, flag 2 = the month values are),
    /// its kind (the plan type it is shown in), its data type (ParameterType is a set of flags:
    /// value 2 marks a computed parameter, whose expression is required; PercentFlag marks a
    /// percentage) and the rounding of its values (the RoundSettings expression).
    /// </summary>
    public partial class ParameterDefinition
    {
        /// <summary>The parameters shown in protocols are the published ones.</summary>
        public static readonly Schema.FieldDescriptor IsPublishedField = ShowInProtocolKey;
        public static readonly Schema.FieldDescriptor KindLink = ShowInPlanTypeKey;
        /// <summary>The unit a parameter's values are counted per: its age group.</summary>
        public static readonly Schema.FieldDescriptor Unit = AgeGroupKey;

        /// <summary>The ParameterType flag of parameters whose values are percentages.</summary>
        public const int PercentFlag = 4;

        public ParameterOptions GetOptions()
        {
            return new ParameterOptions(this);
        }

        public ParameterOptions GetKind()
        {
            return new ParameterOptions(this);
        }

        public ParameterOptions GetDataType()
        {
            return new ParameterOptions(this);
        }

        public ParameterOptions GetConnector()
        {
            return new ParameterOptions(this);
        }

        /// <summary>A view of the parameter's planning settings.</summary>
        public class ParameterOptions : ItemFlags
        {
            private readonly ParameterDefinition parameter;

            public ParameterOptions(ParameterDefinition parameter)
            {
                this.parameter = parameter;
            }

            public int GetFlags()
            {
                return (parameter.GetEditYearInProtocol().IsTrue() ? 1 : 0) | (parameter.GetEditMonthInProtocol().IsTrue() ? 2 : 0);
            }

            /// <summary>Selectable: shown in some plan type.</summary>
            public bool IsSelectable()
            {
                return parameter.GetShowInPlanType().AsInt() != 0;
            }

            public bool IsPercentage()
            {
                return (parameter.GetParameterType().AsInt() & PercentFlag) != 0;
            }

            /// <summary>The number of decimals the record's value is rounded to (RoundSettings evaluated on it), or null.</summary>
            public object GetValueFromMetaInfo(EntityFactories.EntityRecord record, System.Collections.Hashtable parameters)
            {
                PriteTra.Expression.Lexem rounding = parameter.GetRoundSettingsLexem();
                object decimals = rounding == null ? null : PriteTra.Expression.Lexem.AsValue(rounding.Evaluate(record, parameters));
                return decimals == null ? null : (object)Convert.ToInt32(decimals);
            }

            public bool IsNull() { return parameter.GetShowInPlanType().IsNull(); }
            public bool IsEmpty() { return parameter.GetShowInPlanType().IsEmpty(); }
            public void SetLocked(bool locked) { parameter.GetShowInPlanType().SetLocked(locked); }
            public bool IsDisabled() { return parameter.GetShowInPlanType().IsDisabled(); }
            public bool IsHidden() { return parameter.GetShowInPlanType().IsNull(); }
        }
    }
}

/*
 * Carries a parameter group, limit type, period section or plan parameter in four separate
 * properties, and stores no marker of which one is filled.
 */
using FIES.Entities;
using PeriodSection = Caldanix.Periods.ConfigEntry;
using LimitType = Caldanix.PlanLimits.ExpressionRow;
using PlanParameter = PlanParameters.ParameterDefinition;
using ParameterGroup = ParameterGroups.ParameterGroupEntity;

namespace FIES.Client.CustomClasses
{
    public class AnyParametr
    {
        public ParameterGroup ParameterGroup { get; set; }

        public LimitType LimitType { get; set; }

        public PeriodSection PeriodSection { get; set; }

        public PlanParameter PlanParameter { get; set; }

        /// <summary>
        /// Its four members match the four property types in the same order.
        /// </summary>
        public enum ParametrType
        {
            ParameterGroup,
            LimitType,
            PeriodSection,
            PlanParameter
        }
    }
}

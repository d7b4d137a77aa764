/*
 * Plan proxy that maps each external plan sum entity to a FinItem and holds one plan item limits
 * entity. Lookups in the dictionary depend on how the entity type defines equality and hashing.
 */
using System.Collections.Generic;
using FIES.Entities;
using IPlanItemLimits = FiesPlanItemLimits.PlanItemLimitsEntity;
using ExternalPlanSum = Fies.ExternalPlanSums.ExternalPlanSumEntity;

namespace FIES.Client.CustomClasses
{
    public class ExternalPlanSumProxy : PlanProxy
    {
        private Dictionary<ExternalPlanSum, FinItem> _values;
        private IPlanItemLimits _planItemLimits;

        public event ChangeBaseObjectEventHandler ChangeBaseObject;
    }
}

/*
 * Plan metadata behind IPlanMetadata: lists of sections, of parameters and of parameters combined
 * with limit types, grid columns by string key, an entity index and month metadata.
 */
using System.Collections.Generic;
using FIES.Entities;
using PriteTra.Expression;
using PlanSection = PlanSections.PlanItem;
using PlanParametr = PlanParameters.ParameterDefinition;

namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// Метаданные плана
    /// </summary>
    public partial class PlanMetadata : IPlanMetadata
    {
        #region Поля
        readonly List<PlanSection> _sections;
        internal List<PlanParametr> _parameters;
        internal List<AnyParametr> _parametrsAndLimitTypes;
        internal Dictionary<string, GridColumnMetadata> _columns;

        // индекс объекта в предмете расчета
        internal int _entityIndex;
        PlanMonthMetadata monthmetadata;

        /// <summary>
        /// Returns the same dictionary instance, so any change a caller makes alters this metadata.
        /// </summary>
        public Dictionary<string, GridColumnMetadata> Columns => _columns;

        public IPlanMetadata MonthMetadata => monthmetadata;
        #endregion
    }
}

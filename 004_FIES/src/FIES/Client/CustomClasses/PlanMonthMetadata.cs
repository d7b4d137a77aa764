using System.Collections.Generic;
using FIES.Entities;
using PriteTra.Expression;

namespace FIES.Client.CustomClasses
{
    /// <summary>
    /// Метаданные месяца плана
    /// </summary>
    public class PlanMonthMetadata : IPlanMetadata
    {
        #region Поля
        /// <summary>
        /// Month metadata for a plan, keeping the month values and the grid columns built from
        /// them.
        /// </summary>
        List<PlanMonth> _monthValues; // значения параметров

        internal Dictionary<string, GridColumnMetadata> _columns;
        /// <summary>
        /// Held as IEnumerable, so it may be evaluated again each time it is enumerated.
        /// </summary>
        IEnumerable<PlanMonth> monthAttributes;

        public Dictionary<string, GridColumnMetadata> Columns => _columns;

        /// <summary>
        /// Months have no months of their own.
        /// </summary>
        public IPlanMetadata MonthMetadata => null;
        #endregion
    }
}

/*
 * IPlanMetadata for Mo parameters: a readonly list of period sections, column metadata held
 * internally, an entity index and a parameter counter.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;
using PriteTra.Expression;
using FIES.Entities;
using PlanPeriodSection = Caldanix.Periods.ConfigEntry;

namespace FIES.Client.CustomClasses
{
    public partial class MoParameterMetadata : IPlanMetadata
    {
        private readonly List<PlanPeriodSection> _sections;

        /// <summary>
        /// Returns the internal dictionary itself and not a copy, so any change a caller makes
        /// alters _columns directly.
        /// </summary>
        public Dictionary<string, GridColumnMetadata> Columns => _columns;
        internal Dictionary<string, GridColumnMetadata> _columns; 
        internal int _entityIndex;

        private int _parametersCounter;

        /// <summary>
        /// MO parameters have no month grid.
        /// </summary>
        public IPlanMetadata MonthMetadata => null;
    }
}

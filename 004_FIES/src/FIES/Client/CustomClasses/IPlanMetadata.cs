/*
 * Contract for plan grid metadata: GridColumnMetadata keyed by string, plus a MonthMetadata that
 * MoParameterMetadata returns as null, so callers must check it.
 */
using System;
using System.Collections.Generic;
using PriteTra.Expression;
using FIES.Entities;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.BandedGrid;

namespace FIES.Client.CustomClasses
{
    public interface IPlanMetadata
    {
        Dictionary<String, GridColumnMetadata> Columns { get; }
        IPlanMetadata MonthMetadata { get; }
    }
}

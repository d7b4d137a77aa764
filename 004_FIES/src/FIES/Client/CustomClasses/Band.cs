/*
 * Pairs a band's Name and CustomName with its DevExpress GridBand, and keeps a private BandList of
 * inner bands.
 */
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid;
using FIES.Entities;

namespace FIES.Client.CustomClasses
{
    public class Band
    {
        private BandList innerBands;

        public string Name { get; set; }

        public string CustomName { get; set; }

        public GridBand GridBand { get; set; }
    }
}

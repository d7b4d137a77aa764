/*
 * A plain list of Band objects that also holds one more Band in ConnectBand.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;
using FIES.Entities;

namespace FIES.Client.CustomClasses
{
    public partial class BandList : List<Band>
    {
        public Band ConnectBand { get; set; }
    }
}

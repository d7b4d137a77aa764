// Stand-in for the DevExpress XtraGrid views (base, grid and banded views) that the client names:
// each one is the nearest Windows Forms piece, with the members the client calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>A view of a grid control: the component that lays out the grid's rows.</summary>
    public partial class BaseView : Component
    {
        /// <summary>The grid control that shows this view.</summary>
        public GridControl GridControl { get; set; }
    }

    /// <summary>A view of rows and columns.</summary>
    public partial class ColumnView : BaseView
    {
    }

    /// <summary>Handles the drawing of one cell.</summary>
    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>The cell being drawn: where, with what, and whether the handler drew it itself.</summary>
    public partial class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    /// <summary>Handles an event about one row.</summary>
    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    /// <summary>The row an event is about: its handle and its data object.</summary>
    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>A table of rows and columns.</summary>
    public partial class GridView : DevExpress.XtraGrid.Views.Base.ColumnView
    {
    }

    /// <summary>How a grid view shows itself (group panel, indicator, lines).</summary>
    public partial class GridOptionsView
    {
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    /// <summary>A header over a group of columns of a banded view.</summary>
    public partial class GridBand
    {
        /// <summary>The text of the header.</summary>
        public string Caption { get; set; }

        /// <summary>The columns under the header.</summary>
        public Collection<BandedGridColumn> Columns { get; } = new Collection<BandedGridColumn>();
    }

    /// <summary>A column of a banded view.</summary>
    public partial class BandedGridColumn : GridColumn
    {
    }

    /// <summary>A grid view whose columns stand under bands.</summary>
    public partial class BandedGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
        /// <summary>The bands, left to right.</summary>
        public GridBandCollection Bands { get; } = new GridBandCollection();
    }

    /// <summary>A banded view whose cells may span several lines.</summary>
    public class AdvBandedGridView : BandedGridView
    {
    }
}

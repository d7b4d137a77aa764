// Stand-in for the DevExpress XtraGrid pieces of column totals, scrolling and hit testing that the
// plan request review names (custom summaries, the top row, the view's rectangle, the view hit):
// each one the nearest Windows Forms piece, with the members the client calls.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.Data
{
    /// <summary>The stage of a custom summary: started, given one row, finished.</summary>
    public enum CustomSummaryProcess
    {
        Start,
        Calculate,
        Finalize
    }

    /// <summary>Handles one stage of a custom summary.</summary>
    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);

    /// <summary>A stage of a custom summary: the summary, the row and the running total.</summary>
    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs(object item, CustomSummaryProcess summaryProcess, int rowHandle, object totalValue)
        {
            Item = item;
            SummaryProcess = summaryProcess;
            RowHandle = rowHandle;
            TotalValue = totalValue;
        }

        public object Item { get; }
        public CustomSummaryProcess SummaryProcess { get; }
        public int RowHandle { get; }
        public object TotalValue { get; set; }
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A total under a grid column: its kind, the column's field, its format and value.</summary>
    public class GridSummaryItem
    {
        public GridSummaryItem(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType;
            FieldName = fieldName;
            DisplayFormat = displayFormat;
        }

        public DevExpress.Data.SummaryItemType SummaryType { get; }
        public string FieldName { get; }
        public string DisplayFormat { get; }
        /// <summary>A value the code keeps with the total while it is counted.</summary>
        public object Tag { get; set; }
        /// <summary>The total last counted.</summary>
        public object SummaryValue { get; set; }

        /// <summary>The total as the format shows it.</summary>
        public string GetDisplayText()
        {
            return string.Format(DisplayFormat ?? "{0}", SummaryValue);
        }
    }

    /// <summary>The totals under a column.</summary>
    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public GridSummaryItem Add(DevExpress.Data.SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            var item = new GridSummaryItem(summaryType, fieldName, displayFormat);
            Add(item);
            return item;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        /// <summary>The totals under the column.</summary>
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public partial class ColumnView
    {
        /// <summary>Counts the custom totals of the columns (Start, Calculate per row, Finalize).</summary>
        public event DevExpress.Data.CustomSummaryEventHandler CustomSummaryCalculate;

        /// <summary>The first row shown changed (the view scrolled).</summary>
        public event EventHandler TopRowChanged;

        /// <summary>The value of the row's member named fieldName.</summary>
        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            return GetRowCellValue(rowHandle, new GridColumn { FieldName = fieldName });
        }

        /// <summary>The area of the grid the view draws in.</summary>
        public Rectangle ViewRect
        {
            get { return GridControl == null ? Rectangle.Empty : GridControl.ClientRectangle; }
        }

        /// <summary>Has the rectangle of the grid drawn again.</summary>
        public void InvalidateRect(Rectangle rect)
        {
            if (GridControl != null)
                GridControl.Invalidate(rect);
        }

        /// <summary>The first row shown; setting it scrolls the grid and tells TopRowChanged.</summary>
        public int TopRowIndex
        {
            get { return GridControl == null || GridControl.TopItem == null ? 0 : GridControl.TopItem.Index; }
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.Items.Count)
                    GridControl.TopItem = GridControl.Items[value];
                TopRowChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Counts the custom totals of the visible columns over all rows.</summary>
        public void UpdateTotalSummary()
        {
            foreach (GridColumn column in Columns)
                foreach (GridSummaryItem item in column.Summary)
                {
                    if (item.SummaryType != DevExpress.Data.SummaryItemType.Custom)
                        continue;
                    var e = new DevExpress.Data.CustomSummaryEventArgs(item, DevExpress.Data.CustomSummaryProcess.Start, GridControl.InvalidRowHandle, null);
                    CustomSummaryCalculate?.Invoke(this, e);
                    for (int row = 0; row < RowCount; row++)
                    {
                        var calculate = new DevExpress.Data.CustomSummaryEventArgs(item, DevExpress.Data.CustomSummaryProcess.Calculate, row, e.TotalValue);
                        CustomSummaryCalculate?.Invoke(this, calculate);
                        e.TotalValue = calculate.TotalValue;
                    }
                    var finish = new DevExpress.Data.CustomSummaryEventArgs(item, DevExpress.Data.CustomSummaryProcess.Finalize, GridControl.InvalidRowHandle, e.TotalValue);
                    CustomSummaryCalculate?.Invoke(this, finish);
                    item.SummaryValue = finish.TotalValue;
                }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public partial class GridHitInfo
    {
        /// <summary>The view the point is over.</summary>
        public DevExpress.XtraGrid.Views.Grid.GridView View { get; internal set; }
    }
}

// Stand-in for the program's own subclasses of the DevExpress grid (DevExpress.XtraGrid.FIESGridControl
// and FIESGridView), kept here beside the stand-in grid they extend: the nearest Windows Forms piece,
// with the members the client calls.
namespace DevExpress.XtraGrid
{
    /// <summary>The program's grid control: a grid whose views are FIESGridViews.</summary>
    public class FIESGridControl : GridControl
    {
    }

    /// <summary>The program's grid view.</summary>
    public class FIESGridView : DevExpress.XtraGrid.Views.Grid.GridView
    {
    }
}

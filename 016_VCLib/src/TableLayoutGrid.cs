using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// A table layout panel for grids of bound boxes: it paints double-buffered, so a table that
/// gains rows and draws its own cell lines does not flicker.
/// </summary>
public class TableLayoutGrid : TableLayoutPanel
{
    public TableLayoutGrid()
    {
        DoubleBuffered = true;
    }

    private int updateDepth;

    /// <summary>Holds the layout while rows and boxes are added; EndUpdate lays the table out once.</summary>
    public void BeginUpdate()
    {
        if (updateDepth++ == 0)
            SuspendLayout();
    }

    public void EndUpdate()
    {
        if (updateDepth == 0)
            return;
        if (--updateDepth == 0)
            ResumeLayout(true);
    }

    public TableLayoutGrid(IContainer container) : this()
    {
        if (container != null)
            container.Add(this);
    }
}

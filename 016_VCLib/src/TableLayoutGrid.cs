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

    public TableLayoutGrid(IContainer container) : this()
    {
        if (container != null)
            container.Add(this);
    }
}

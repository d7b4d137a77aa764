using System.Windows.Forms;

/// <summary>
/// A view of a record that can show the record's current values again; the local admin's script
/// generation writes the scripts of the data object of each of its subclasses (SummaryWriter).
/// </summary>
public class DocGenerator : UserControl
{
    /// <summary>Shows the record's current values again; a view without a record shows nothing.</summary>
    public virtual void RefreshState()
    {
    }
}

using System.Windows.Forms;

/// <summary>The windows that show a record.</summary>
public static class ItemViewers
{
    /// <summary>A read-only window of the record, not yet shown.</summary>
    public static Form Create(NodeInterop.AccountState state)
    {
        return EntityEditor.CreateViewer(state);
    }
}

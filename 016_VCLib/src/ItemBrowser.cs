using System.Windows.Forms;

/// <summary>Opens records of a browser in their windows.</summary>
public static class ItemBrowser
{
    /// <summary>Shows the record's window (read-only) beside the main window.</summary>
    public static void Open(NodeInterop.AccountState state)
    {
        EntityEditor.Open(state, false, null, MainWindow.Instance);
    }
}

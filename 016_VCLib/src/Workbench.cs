using System.Windows.Forms;
using DataAccess;

/// <summary>
/// The client's workplace: editing sessions (a data context of their own, on the same server)
/// and updates of the screens, during which the wait cursor is shown.
/// </summary>
public static class Workbench
{
    private static int updates;

    /// <summary>A new editing session: records found in it are copies the caller may change and save.</summary>
    public static DataContext CreateSession()
    {
        return new DataContext(DataContext.Current.Provider);
    }

    public static void BeginUpdate()
    {
        if (updates++ == 0)
            Cursor.Current = Cursors.WaitCursor;
    }

    public static void EndUpdate()
    {
        if (updates > 0 && --updates == 0)
            Cursor.Current = Cursors.Default;
    }
}

using DataAccess;
using EntityFactories;

/// <summary>The windows that make new records of a browser.</summary>
public static class ItemDialogs
{
    /// <summary>
    /// Makes a new record of the data object, shows its window and saves it when the window is
    /// closed with OK. When the browser is not picking, the saved record's window is then opened.
    /// Gives the saved record, or null.
    /// </summary>
    public static EntityRecord ShowNew(string dataName, bool pick, string caption)
    {
        EntityRecord record = EntityRecord.Create(dataName, true);
        if (EntityEditor.Edit(record, true, caption, MainWindow.Instance) == null)
            return null;
        DataContext.Current.Save(record);
        if (!pick)
            EntityEditor.Open(record, false, caption, MainWindow.Instance);
        return record;
    }
}

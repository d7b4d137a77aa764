using DataAccess;
using EntityFactories;

/// <summary>Edits a record of a browser in its window and saves it.</summary>
public static class ItemEditor
{
    /// <summary>
    /// Shows the record's window; when it is closed with OK the record is saved. A picking
    /// browser (readOnly) only shows it. Gives the saved record, or null.
    /// </summary>
    public static EntityRecord Edit(NodeInterop.AccountState state, bool readOnly)
    {
        EntityRecord edited = EntityEditor.Edit(state, !readOnly, null, MainWindow.Instance);
        if (edited == null || readOnly)
            return null;
        DataContext.Current.Save(edited);
        return edited;
    }
}

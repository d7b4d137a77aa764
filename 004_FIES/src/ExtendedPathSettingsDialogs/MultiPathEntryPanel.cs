namespace ExtendedPathSettingsDialogs
{
    /// <summary>The window of a record of class code 513 (DictionariesClientModule): the record's fields, saved through the server.</summary>
    public class MultiPathEntryPanel : App.Bindings.RecordFieldsPanel
    {
    }
}

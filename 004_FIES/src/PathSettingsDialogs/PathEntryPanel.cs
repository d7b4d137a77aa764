namespace PathSettingsDialogs
{
    /// <summary>The window of a record of class code 512 (DictionariesClientModule): the record's fields, saved through the server.</summary>
    public class PathEntryPanel : App.Bindings.RecordFieldsPanel
    {
    }
}

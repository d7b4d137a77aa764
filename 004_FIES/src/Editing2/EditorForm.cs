namespace Editing2
{
    /// <summary>The window of a record of class code 529 (DictionariesClientModule): the record's fields, saved through the server.</summary>
    public class EditorForm : App.Bindings.RecordFieldsPanel
    {
    }
}

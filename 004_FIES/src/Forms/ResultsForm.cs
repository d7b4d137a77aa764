namespace Forms
{
    /// <summary>The window of a record of class code 503 (DictionariesClientModule): the record's fields, saved through the server.</summary>
    public class ResultsForm : App.Bindings.RecordFieldsPanel
    {
    }
}

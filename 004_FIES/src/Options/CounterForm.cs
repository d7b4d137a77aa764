namespace Options
{
    /// <summary>The window of a record of class code 523 (DictionariesClientModule): the record's fields, saved through the server.</summary>
    public class CounterForm : App.Bindings.RecordFieldsPanel
    {
    }
}

namespace FIES.Client
{
    /// <summary>The window of a record of class code of the other dictionaries (DictionariesClientModule): the record's fields, saved through the server.</summary>
    public class FCatDictionaryEntityForm : App.Bindings.RecordFieldsPanel
    {
    }
}

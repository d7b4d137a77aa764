namespace Lookup.Forms
{
    /// <summary>The window of a record of class code 538 (the client modules): the record's fields, saved through the server.</summary>
    public class ItemInfoForm : App.Bindings.RecordFieldsPanel
    {
    }
}

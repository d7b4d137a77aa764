namespace ColorPicker.Forms
{
    /// <summary>The window of a record of class code 551 (the client modules): the record's fields, saved through the server.</summary>
    public class ColorSettingsForm : App.Bindings.RecordFieldsPanel
    {
    }
}

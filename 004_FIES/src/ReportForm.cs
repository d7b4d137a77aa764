/// <summary>The window of a record of class code 524 (the client modules): the record's fields, saved through the server.</summary>
public class ReportForm : App.Bindings.RecordFieldsPanel
{
}

/// <summary>
/// The window a client module opens for one of its menu choices: the fields of the record it is
/// given (none when the command came from the menu), saved through the server.
/// </summary>
public class B91Action : App.Bindings.RecordFieldsPanel
{
}

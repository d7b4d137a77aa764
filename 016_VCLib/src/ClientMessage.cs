/// <summary>
/// Messages the client's windows show beside the field that is wrong.
/// </summary>
public static class ClientMessage
{
    /// <summary>The confirmation differs from the password entered.</summary>
    public static string Info_ConFirmCodeError
    {
        get { return "Пароль и подтверждение не совпадают"; }
    }
}

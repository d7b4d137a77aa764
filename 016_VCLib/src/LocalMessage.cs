/// <summary>
/// Messages the records' checks show beside the field that is wrong.
/// </summary>
public static class LocalMessage
{
    /// <summary>A value that must be entered is empty.</summary>
    public static string Info_InputName
    {
        get { return "Введите значение"; }
    }
}

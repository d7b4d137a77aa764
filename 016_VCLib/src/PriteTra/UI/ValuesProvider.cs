namespace PriteTra.UI
{
    /// <summary>
    /// Gives a text box the values it offers while the user types (the distinct values of its
    /// field).
    /// </summary>
    public class ValuesProvider
    {
    }
}

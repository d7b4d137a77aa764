namespace PriteTra.UI
{
    /// <summary>The number box of the FIES forms (a DbcNumBox).</summary>
    public class FIESNumBox : DbcNumBox
    {
    }
}

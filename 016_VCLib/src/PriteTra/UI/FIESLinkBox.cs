namespace PriteTra.UI
{
    /// <summary>The link box of the FIES forms (a LinkBox).</summary>
    public class FIESLinkBox : LinkBox
    {
    }
}

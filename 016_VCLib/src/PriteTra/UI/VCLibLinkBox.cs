namespace PriteTra.UI
{
    /// <summary>The link box of the platform's forms (a LinkBox).</summary>
    public class VCLibLinkBox : LinkBox
    {
    }
}

namespace PriteTra.UI
{
    /// <summary>A link box bound to a link field of the form's record (a LinkBox).</summary>
    public class DbcLinkBox2 : LinkBox
    {
    }
}

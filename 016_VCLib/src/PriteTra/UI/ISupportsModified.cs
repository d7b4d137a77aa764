namespace PriteTra.UI
{
    /// <summary>A control whose value the user can change (it marks its form modified).</summary>
    public interface ISupportsModified
    {
    }
}

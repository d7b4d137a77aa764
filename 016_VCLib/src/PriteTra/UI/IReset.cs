namespace PriteTra.UI
{
    /// <summary>A control that can be set back to its empty state.</summary>
    public interface IReset
    {
    }
}

namespace PriteTra.UIControls.Filter
{
    /// <summary>The condition editor of the platform's forms (a DbcFilterEditor).</summary>
    public class FilterEditor : DbcFilterEditor
    {
    }
}

namespace FIES.Entities
{
    /// <summary>
    /// The tree of a plan's items (sections, tariff groups and parameters) as a tree view shows it.
    /// </summary>
    public class PlanTreeList
    {
    }
}

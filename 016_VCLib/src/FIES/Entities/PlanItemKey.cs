namespace FIES.Entities
{
    /// <summary>
    /// The key of a plan item within a request: the section and the objects its row stands for.
    /// </summary>
    public class PlanItemKey
    {
    }
}

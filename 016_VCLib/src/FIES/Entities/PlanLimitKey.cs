namespace FIES.Entities
{
    /// <summary>
    /// The key of one limit of a plan item: what a grid row of limit values is found by.
    /// </summary>
    public class PlanLimitKey
    {
    }
}

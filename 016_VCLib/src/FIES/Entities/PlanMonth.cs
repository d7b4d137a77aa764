namespace FIES.Entities
{
    /// <summary>
    /// One month of a plan period: a column of the month grid of a plan.
    /// </summary>
    public class PlanMonth
    {
    }
}

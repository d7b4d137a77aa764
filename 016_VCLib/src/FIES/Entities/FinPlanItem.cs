namespace FIES.Entities
{
    /// <summary>
    /// A plan item of the financial (tariff) plan that a grid row of financial values shows.
    /// </summary>
    public class FinPlanItem
    {
    }
}

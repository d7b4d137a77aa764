namespace FIES.Entities
{
    /// <summary>
    /// A step of months of a plan (a quarter, a half-year): the months a request's values are entered by.
    /// </summary>
    public class MonthStep
    {
    }
}

namespace FIES.Entities
{
    /// <summary>
    /// A financial item of the tariff plan: the value an external plan sum row stands for.
    /// </summary>
    public class FinItem
    {
    }
}

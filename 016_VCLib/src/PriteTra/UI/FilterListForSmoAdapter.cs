namespace PriteTra.UI
{
    /// <summary>
    /// Serves a filter link box of a plan form: the list of objects (insurers, organisations) it
    /// offers for the filter.
    /// </summary>
    public class FilterListForSmoAdapter
    {
    }
}

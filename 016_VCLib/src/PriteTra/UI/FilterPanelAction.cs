namespace PriteTra.UI
{
    /// <summary>Whether a form offers the filter panel over its lists.</summary>
    public enum FilterPanelAction
    {
        FilterPanelAvailable,
        FilterPanelNotAvailable
    }
}

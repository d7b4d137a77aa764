namespace LookupHandlers
{
    /// <summary>
    /// Handles a lookup box's Resolving event: the handler may give the filter the typed text is
    /// looked up with.
    /// </summary>
    public delegate void ResolvingEventHandler(object sender, LookupEvents.ResolvingEventArgs e);
}

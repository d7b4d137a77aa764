namespace b959ea84beac4cdea1008e44dc4064a7
{
    /// <summary>
    /// Handles a lookup box's Resolving event: the handler may give the filter the typed text is
    /// looked up with.
    /// </summary>
    public delegate void e239aeffa73341389c2413d0bf769ba8(object sender, LookupEvents.ResolvingEventArgs e);
}

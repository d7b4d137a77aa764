namespace ListHandlers
{
    /// <summary>Handles a list's ItemAdding event.</summary>
    public delegate void ItemAddingEventHandler(object sender, ListEvents.ItemAddingEventArgs e);
}

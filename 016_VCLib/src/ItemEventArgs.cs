using System;

/// <summary>The arguments of an item list's request to add items (ItemListView.AddItems).</summary>
public class ItemEventArgs : EventArgs
{
}

/// <summary>Handles an item list's request to add items.</summary>
public delegate void ItemEventHandler(object sender, ItemEventArgs e);

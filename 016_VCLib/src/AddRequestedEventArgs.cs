using System;

/// <summary>
/// Data of a list's AddRequested event: the user asked to add an item (the list's add button);
/// the handler creates the item itself.
/// </summary>
public class AddRequestedEventArgs : EventArgs
{
}

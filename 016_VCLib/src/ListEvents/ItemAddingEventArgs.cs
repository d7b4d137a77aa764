using System;

namespace ListEvents
{
    /// <summary>Data of a list's ItemAdding event: the user asked to add an item; Handled tells the list the handler added it.</summary>
    public class ItemAddingEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }
}

using System;

namespace FIES.Client.Chat
{
    /// <summary>Tells the main window how many chat messages are unread.</summary>
    public class NewMessagesEventArgs : EventArgs
    {
        public int Count { get; set; }
    }
}

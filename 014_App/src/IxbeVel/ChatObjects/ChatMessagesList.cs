using System;
using System.Collections.Generic;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// A list of messages (ChatMessage) as a transfer type of its own
    /// (registered by ChatTypeRegistry).
    /// </summary>
    [Serializable]
    public class ChatMessagesList : List<ChatMessage>
    {
    }
}

using System;
using System.Collections.Generic;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// A list of conversations with new messages (ChatStatus) as a transfer type of its own
    /// (registered by ChatTypeRegistry).
    /// </summary>
    [Serializable]
    public class ChatStatuses : List<ChatStatus>
    {
    }
}

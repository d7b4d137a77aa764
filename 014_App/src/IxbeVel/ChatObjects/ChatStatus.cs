using System;
using System.Collections.Generic;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// The new messages of one conversation: from a user (UserID) or from a group (GroupID).
    /// </summary>
    [Serializable]
    public class ChatStatus
    {
        public Guid? UserID { get; set; }
        public Guid? GroupID { get; set; }
        public List<ChatMessage> NewMessages { get; set; }
    }
}

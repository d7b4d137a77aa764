using System;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// A chat participant as the chat server sends it to the client: the user's key and name,
    /// whether the user is connected now, and the time of the last message exchanged with the
    /// asking user (DateTime.MaxValue for a pinned user, so pinned users come first).
    /// </summary>
    [Serializable]
    public class ChatUser
    {
        public Guid UserID { get; set; }
        public string Name { get; set; }
        public bool IsOnline { get; set; }
        public DateTime? LastMessageTime { get; set; }
    }
}

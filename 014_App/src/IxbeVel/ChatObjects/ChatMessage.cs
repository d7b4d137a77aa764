using System;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// A chat message between client and server: the message (IxbeVel.CHAT_MESSAGE) and the
    /// recipient's copy of it (IxbeVel.CHAT_USER_MESSAGE), its text or file, sender and recipient,
    /// send time and delivery status. The client sends UserFrom / UserTo; the server answers with
    /// UserFromId / UserToId.
    /// </summary>
    [Serializable]
    public class ChatMessage
    {
        public Guid MessageID { get; set; }
        public Guid UserMessageID { get; set; }
        public string Text { get; set; }
        public ChatFile File { get; set; }
        public ChatUser UserFrom { get; set; }
        public ChatUser UserTo { get; set; }
        public Guid UserFromId { get; set; }
        public Guid UserToId { get; set; }
        public DateTime? MsgTime { get; set; }
        public MessageStatus Status { get; set; }
    }
}

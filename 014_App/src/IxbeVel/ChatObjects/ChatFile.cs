using System;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// A file attached to a chat message: its key (IxbeVel.CHAT_FILE), name and content. The
    /// content travels only when a message with the file is sent.
    /// </summary>
    [Serializable]
    public class ChatFile
    {
        public Guid FileID { get; set; }
        public string Name { get; set; }
        public byte[] Content { get; set; }
    }
}

using System;

namespace IxbeVel.ChatObjects
{
    /// <summary>
    /// A page of the conversation with a user: Count messages, newest first, skipping Page pages.
    /// </summary>
    [Serializable]
    public class MessageQuery
    {
        public Guid? UserID { get; set; }
        public int Count { get; set; }
        public int Page { get; set; }
    }
}

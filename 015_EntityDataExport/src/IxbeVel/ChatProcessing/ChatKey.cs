using System;

namespace IxbeVel.ChatProcessing
{
    /// <summary>
    /// The key of the chat server's table of last messages: the sender and the recipient (a user
    /// or a group), compared by value.
    /// </summary>
    public sealed class ChatKey : IEquatable<ChatKey>
    {
        private readonly Guid from;
        private readonly Guid to;

        public ChatKey(Guid from, Guid to)
        {
            this.from = from;
            this.to = to;
        }

        public bool Equals(ChatKey other)
        {
            return other != null && other.from == from && other.to == to;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as ChatKey);
        }

        public override int GetHashCode()
        {
            return from.GetHashCode() * 31 ^ to.GetHashCode();
        }
    }
}

/*
 * Carries one chat message as the payload of a message event.
 */
using IxbeVel.ChatObjects;

namespace FIES.Client.Chat
{
    public class MessageEventArgs
    {
        public ChatMessage Message { get; set; }
    }
}

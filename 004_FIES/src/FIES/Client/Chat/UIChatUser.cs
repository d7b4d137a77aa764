using IxbeVel.ChatObjects;

namespace FIES.Client.Chat
{
    /// <summary>A chat user as the chat control lists it.</summary>
    public class UIChatUser
    {
        public ChatUser User { get; set; }

        public UserStatus Status { get; set; }
    }
}

using System.Collections.ObjectModel;
using IxbeVel.ChatObjects;

namespace FIES.Client.Chat
{
    /// <summary>The chat messages the chat control shows.</summary>
    public class MessageCollection : ObservableCollection<ChatMessage>
    {
    }
}

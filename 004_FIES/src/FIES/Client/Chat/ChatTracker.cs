namespace FIES.Client.Chat
{
    /// <summary>Watches the server's chat for the chat control (ChatForm.monitor).</summary>
    public class ChatTracker
    {
    }
}

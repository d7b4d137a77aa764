using VCLib.Common;

namespace IxbeVel.ChatProcessing
{
    /// <summary>
    /// The events the chat server puts into the connections of the clients (MessageReceive,
    /// MessageStatusChange, UserRegister, UserUnRegister): a process named after the event that
    /// carries its object (a ChatMessage or a ChatUser).
    /// </summary>
    public static class ChatEvents
    {
        public static Process CreateEventProcess(string eventName, object eventObject)
        {
            return new Process(eventName, eventObject);
        }
    }
}

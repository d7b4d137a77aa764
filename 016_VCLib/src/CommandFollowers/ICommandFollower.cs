using Contexts;

namespace CommandFollowers
{
    /// <summary>
    /// A client module that follows every command given in the client, whichever module it is
    /// registered for: MenuRegistrar tells it before the command's handlers run and after.
    /// </summary>
    public interface ICommandFollower
    {
        void ProcessEvent(CommandEvents.CommandEventKind kind, CommandEventArgs args, CommandContext context);
    }
}

using Contexts;

namespace __nefce4cd4239ea0f661916b8f
{
    /// <summary>
    /// A client module that follows every command given in the client, whichever module it is
    /// registered for: MenuRegistrar tells it before the command's handlers run and after.
    /// </summary>
    public interface __ncd98c8c18d924987a89e104c
    {
        void ProcessEvent(CommandEvents.CommandEventKind kind, CommandEventArgs args, CommandContext context);
    }
}

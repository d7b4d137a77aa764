using Contexts;

namespace __nefce4cd4239ea0f661916b8f
{
    /// <summary>
    /// A client module that follows every command given in the client, whichever module it is
    /// registered for: MenuRegistrar tells it before the command's handlers run and after.
    /// </summary>
    public interface __ncd98c8c18d924987a89e104c
    {
        void ProcessEvent(__nd958ef2be934bf0ed268e77b.__ne8c13ea4ebd4ad4cfa59e08f kind, CommandEventArgs args, CommandContext context);
    }
}

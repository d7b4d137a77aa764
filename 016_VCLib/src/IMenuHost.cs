using Contexts;

/// <summary>
/// What the menu registrar hands a registered command to (MenuRegistrar.Register): a client
/// module, which runs it in ExecuteCommand.
/// </summary>
public interface IMenuHost
{
    void ExecuteCommand(CommandEventArgs args, CommandContext context);
}

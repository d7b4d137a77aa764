using System.Collections;
using Contexts;
using Workspace;

/// <summary>
/// A client module: found by the module catalog in the program's assemblies, created and
/// initialised into the main window at the start, and given the commands it registers for
/// (MenuRegistrar).
/// </summary>
public abstract class ClientModuleBase : IMenuHost
{
    public virtual void Initialize(WorkspaceContext context, Hashtable parameters)
    {
    }

    /// <summary>
    /// Adds the module's menu entries (IClientModule); a module that declares IClientModule
    /// without entries of its own keeps this one, which adds none.
    /// </summary>
    public virtual void BuildMenu(ConfigElement menu, Hashtable parameters)
    {
    }

    /// <summary>Runs a command the module registered for; the base handles none.</summary>
    public virtual void ExecuteCommand(CommandEventArgs args, CommandContext context)
    {
    }
}

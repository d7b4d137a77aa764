using System.Collections;
using Contexts;
using Workspace;

/// <summary>
/// A client module: found by the module catalog in the program's assemblies, created and
/// initialised into the main window at the start, and given the commands it registers for
/// (MenuRegistrar).
/// </summary>
public abstract class ClientModuleBase
{
    public virtual void Initialize(WorkspaceContext context, Hashtable parameters)
    {
    }

    /// <summary>Runs a command the module registered for; the base handles none.</summary>
    public virtual void ExecuteCommand(CommandEventArgs args, CommandContext context)
    {
    }
}

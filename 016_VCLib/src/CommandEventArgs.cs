using System;

/// <summary>
/// A command given in the client (a menu entry chosen, a window asked for): its name and its
/// target. Execute hands it to the modules that registered for it (MenuRegistrar), in order,
/// until one clears ContinueProcessing; a handler hands its answer back with NotifyObservers.
/// </summary>
public class CommandEventArgs : Commands.CommandEventArgs
{
    public CommandEventArgs(string commandName, object context)
        : base(commandName, context)
    {
    }

    public string CommandName
    {
        get { return Name; }
    }

    public object Context
    {
        get { return Argument; }
    }

    public bool ContinueProcessing { get; set; } = true;

    public bool Handled { get; private set; }

    /// <summary>The answers the handlers gave (e.g. the window that shows the target).</summary>
    public event EventHandler<CommandEventArgs> Observers;

    public string GetCommandId()
    {
        return Name;
    }

    public void SetHandled(bool handled)
    {
        Handled = handled;
    }

    private readonly System.Collections.Hashtable parameters = new System.Collections.Hashtable();

    /// <summary>A named value given with the command (e.g. the view asked for, a file name); null when none.</summary>
    public object GetParameter(string name)
    {
        return parameters[name];
    }

    public void SetParameter(string name, object value)
    {
        parameters[name] = value;
    }

    public void NotifyObservers(CommandEventArgs answer)
    {
        Observers?.Invoke(this, answer);
    }

    public void Execute()
    {
        MenuRegistrar.Dispatch(this, Contexts.CommandContext.Default);
    }
}

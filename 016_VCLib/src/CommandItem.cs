using System;

/// <summary>
/// A command a record offers (new, edit, delete, a process to run); the client shows it in the
/// toolbar or the popup menu of a form.
/// </summary>
[Serializable]
public class CommandItem
{
    public CommandItem(string name)
    {
        Name = name;
    }

    public CommandItem(string name, VCLib.Common.Process process) : this(name)
    {
        Process = process;
    }

    public string Name { get; private set; }
    public VCLib.Common.Process Process { get; private set; }

    public override string ToString()
    {
        return Name;
    }
}

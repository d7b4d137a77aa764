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

    /// <summary>The process a command of a process module runs (a new one each time, on the records of the window), or null.</summary>
    public string ProcessName { get; set; }

    /// <summary>The picture of the command's button, or null.</summary>
    public System.Drawing.Image Image { get; set; }

    public override string ToString()
    {
        return Name;
    }
}

/// <summary>
/// Makes the commands that run a server process.
/// </summary>
public static class CommandFactory
{
    public static CommandItem CreateCommand(string caption, VCLib.Common.Process process)
    {
        return new CommandItem(caption, process);
    }

    /// <summary>A command that runs a new process of the name on the records of the window it is shown in.</summary>
    public static CommandItem CreateCommand(string caption, string processName)
    {
        return new CommandItem(caption) { ProcessName = processName };
    }
}

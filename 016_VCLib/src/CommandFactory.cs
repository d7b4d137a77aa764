/// <summary>
/// Makes the commands that run a server process.
/// </summary>
public static class CommandFactory
{
    public static CommandItem CreateCommand(string caption, VCLib.Common.Process process)
    {
        return new CommandItem(caption, process);
    }
}

/// <summary>A toolbar or context-menu entry that runs a named command of its panel.</summary>
public class CommandEntry : MenuEntry
{
    private readonly string command;

    public CommandEntry(string caption, string command)
    {
        Caption = caption;
        this.command = command;
    }

    public static CommandEntry Create(string caption, string command)
    {
        return new CommandEntry(caption, command);
    }

    /// <summary>The name of the command the entry runs.</summary>
    public string GetCommand()
    {
        return command;
    }

    public void SetEnabled(bool enabled)
    {
        IsActive = enabled;
    }
}

/// <summary>
/// A menu entry that gives a command: the command name (the entry's name when none is set),
/// the entry itself is the command's target.
/// </summary>
public class ChoiceItem : MenuEntry, IMenuCommandInfo
{
    string IMenuCommandInfo.Name { get; set; }

    string IMenuCommandInfo.CommandName { get; set; }

    public string Name
    {
        get { return ((IMenuCommandInfo)this).Name; }
    }

    public string CommandName
    {
        get { return ((IMenuCommandInfo)this).CommandName ?? Name; }
    }
}

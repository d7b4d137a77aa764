/// <summary>
/// Makes the entries the client modules add to the main window's menu: an entry for a choice,
/// a command entry with its own caption, or a plain entry that gives a command.
/// </summary>
public static class MenuEntryFactory
{
    /// <summary>The entry of the choice: the choice itself (it gives its command when chosen).</summary>
    public static MenuEntry Create(ChoiceItem choice)
    {
        if (choice == null)
            throw new System.ArgumentNullException("choice");
        return choice;
    }

    /// <summary>The choice as an entry with the caption that gives the named command (the choice is the command's target).</summary>
    public static MenuEntry CreateCommand(string caption, string commandName, ChoiceItem choice)
    {
        if (choice == null)
            throw new System.ArgumentNullException("choice");
        choice.Caption = caption;
        ((IMenuCommandInfo)choice).CommandName = commandName;
        return choice;
    }

    /// <summary>A new entry with the caption that gives the named command (its name is the command's).</summary>
    public static MenuEntry CreateEntry(string caption, string commandName)
    {
        var entry = new ChoiceItem();
        entry.Caption = caption;
        ((IMenuCommandInfo)entry).Name = commandName;
        ((IMenuCommandInfo)entry).CommandName = commandName;
        return entry;
    }
}

/// <summary>
/// Turns a menu entry into the entry the main window's menu holds: a choice (ChoiceItem) as it
/// is; any other entry becomes a choice with its caption, state and image, which gives no command.
/// </summary>
public static class MenuEntryConverter
{
    public static MenuEntry Convert(MenuEntry entry)
    {
        if (entry == null)
            throw new System.ArgumentNullException("entry");
        if (entry is ChoiceItem)
            return entry;
        return new ChoiceItem { Caption = entry.Caption, Visible = entry.Visible, IsActive = entry.IsActive, ImageKey = entry.ImageKey, Command = false };
    }
}

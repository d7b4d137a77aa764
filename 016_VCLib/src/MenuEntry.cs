using System.Collections.ObjectModel;

/// <summary>An entry of the main window's menu; a group holds entries (ConfigElement).</summary>
public class MenuEntry
{
    public string Caption { get; set; }

    public bool Visible { get; set; } = true;

    public bool IsActive { get; set; } = true;

    /// <summary>The key of the entry's image on a toolbar, or null.</summary>
    public string ImageKey { get; set; }
}

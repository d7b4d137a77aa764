using System.Collections.ObjectModel;
using System.Linq;

/// <summary>A group of the main window's menu by name, holding entries and groups.</summary>
public class ConfigElement : Collection<MenuEntry>
{
    public ConfigElement()
    {
    }

    public ConfigElement(string name)
    {
        Name = name;
        Caption = name;
    }

    public string Name { get; private set; }

    public string Caption { get; set; }

    /// <summary>The group of this name, added when there is none.</summary>
    public ConfigElement GetEntry(string name)
    {
        ConfigElement group = Groups.FirstOrDefault(g => g.Name == name);
        if (group == null)
            Groups.Add(group = new ConfigElement(name));
        return group;
    }

    public Collection<ConfigElement> Groups { get; } = new Collection<ConfigElement>();

    /// <summary>Adds the entry to the named group (to this one when the name is null), with the key of its toolbar image.</summary>
    public void AddEntry(MenuEntry entry, string group, string imageKey)
    {
        entry.ImageKey = imageKey;
        (group == null ? this : GetEntry(group)).Add(entry);
    }
}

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

    /// <summary>As the entry of a picker: the chooser is shown as a dialog the user must close.</summary>
    public bool IsModal { get; set; } = true;

    /// <summary>As the entry of a picker: whether more than one record may be picked.</summary>
    public bool MultiSelect { get; set; }

    /// <summary>As the entry of a picker: the condition the records offered meet (null: all).</summary>
    public CommandBinding Binding { get; set; }

    /// <summary>As the request of a lookup: the condition the lookup's own filter adds (null: none).</summary>
    public App.Contexts.NavigationContext Context { get; set; }

    /// <summary>As the request of a lookup: the condition the records offered meet (null: all).</summary>
    public App.Contexts.NavigationContext Criteria { get; set; }

    /// <summary>As the request of a lookup: the keys shown for each record offered.</summary>
    public NodeCollections.BindingResult Result { get; set; }

    /// <summary>As the request of a lookup: the record picked so far (shown selected).</summary>
    public EntityFactories.EntityRecord SelectedValue { get; set; }

    /// <summary>As the request of a lookup: offer every record at once, not only after a search.</summary>
    public bool ShowAll { get; set; }

    /// <summary>True when the request comes from a lookup box (one record is picked for it).</summary>
    public bool IsLookup { get; set; }

    /// <summary>As the entry of a chooser: the condition the records offered meet (null: all).</summary>
    public NodeFlags.ArgumentValue Filter { get; set; }
}

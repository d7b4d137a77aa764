/// <summary>
/// A menu entry that gives a command: the command name (the entry's name when none is set),
/// the entry itself is the command's target.
/// </summary>
public class ChoiceItem : MenuEntry, IMenuCommandInfo
{
    string IMenuCommandInfo.Name { get; set; }

    string IMenuCommandInfo.CommandName { get; set; }

    string IMenuCommandInfo.ScopeName { get; set; }

    string IMenuCommandInfo.SettingsKey { get; set; }

    string IMenuCommandInfo.Reference { get; set; }

    public string Name
    {
        get { return ((IMenuCommandInfo)this).Name; }
    }

    public string CommandName
    {
        get { return ((IMenuCommandInfo)this).CommandName ?? Name; }
    }

    /// <summary>True when choosing the entry gives its command (false: the entry only shows its caption).</summary>
    public bool Command { get; set; } = true;

    /// <summary>True when the entry is the default one of its group (shown in bold).</summary>
    public bool IsDefault { get; set; }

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

    /// <summary>The title of the window that shows the choice.</summary>
    public string Title { get; set; }

    /// <summary>The option bits of the window (read by the shell that opens it).</summary>
    public int Options { get; set; }

    /// <summary>How the window is opened (the shell's mode name), shown in state descriptions.</summary>
    public string Mode { get; set; }

    /// <summary>The saved layout of the list (columns, widths, order), as the grid writes it.</summary>
    public string GridLayout { get; set; }

    /// <summary>The type of the control shown under the list for the current row (a ControlItem), or null.</summary>
    public System.Type DetailControlType { get; set; }

    /// <summary>Named values passed to the window.</summary>
    public System.Collections.Hashtable Parameters { get; set; }

    /// <summary>The sort keys of the list, or null for the query's order.</summary>
    public CriterionList SortOrder { get; set; }

    /// <summary>The record to show as current when the window opens, or null.</summary>
    public NodeInterop.AccountState CurrentItem { get; set; }

    /// <summary>The columns the list shows, or null for the data object's default columns.</summary>
    public NodeCollections.BindingResult Columns { get; set; }

    /// <summary>True when the window saves its layout and current row when it closes.</summary>
    public bool PersistState { get; set; } = true;

    /// <summary>True when the list may be exported.</summary>
    public bool AllowExport { get; set; } = true;

    /// <summary>The columns read into a picked record before it is handed back, or null.</summary>
    public NodeCollections.BindingResult SelectionBinding { get; set; }

    /// <summary>A condition on the records of a tree window's hierarchy (Filter restricts its list).</summary>
    public App.Contexts.NavigationContext ExtraCriteria { get; set; }
}

using System;
using System.Windows.Forms;

/// <summary>
/// The base of the browse panels of the work area: the choice it shows (context), whether it is
/// picking records (select mode), and the hooks the shell calls — the commands of its toolbar and
/// context menu, what is selected, its caption and title, and restoring its view.
/// </summary>
public class ICellInitializer : UserControl, IActionHandler
{
    /// <summary>The choice the panel shows (data object, settings key, filter, layout …).</summary>
    protected ChoiceItem context;

    private bool selectMode;

    /// <summary>Raised when what the panel has selected changes.</summary>
    public event EventHandler SelectionChanged;

    /// <summary>Raised when the state of the toolbar's commands changes.</summary>
    public event EventHandler ToolbarChanged;

    /// <summary>Sets the choice to show; the shell then calls RestoreViewState.</summary>
    public virtual void Initialize(ChoiceItem choice)
    {
        context = choice;
    }

    private EntityFactories.EntityRecord entity;
    private string fileName;

    /// <summary>Opens the panel on a record (a module's command): it becomes the current row of the choice shown.</summary>
    public virtual void SetEntity(EntityFactories.EntityRecord record)
    {
        entity = record;
        if (context != null)
            context.CurrentItem = record as NodeInterop.AccountState;
    }

    public void Attach(EntityFactories.EntityRecord record)
    {
        SetEntity(record);
    }

    public void SetRecordList(EntityFactories.EntityRecord record)
    {
        SetEntity(record);
    }

    /// <summary>The record the panel was opened on, or null.</summary>
    public EntityFactories.EntityRecord GetEntity()
    {
        return entity;
    }

    /// <summary>The file the command that opened the panel named (null: none).</summary>
    public void SetFileName(string name)
    {
        fileName = name;
    }

    public string GetFileName()
    {
        return fileName;
    }

    public bool IsSelectMode()
    {
        return selectMode;
    }

    /// <summary>Makes the panel pick records (true) or browse them.</summary>
    public virtual void SetSelectMode(bool value)
    {
        selectMode = value;
    }

    protected void RaiseSelectionChanged()
    {
        EventHandler handler = SelectionChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    protected void RefreshToolbar()
    {
        EventHandler handler = ToolbarChanged;
        if (handler != null)
            handler(this, EventArgs.Empty);
    }

    /// <summary>Called when the panel's own filter changes; what is selected changes with it.</summary>
    protected virtual void OnFilterSelectionChanged()
    {
        RaiseSelectionChanged();
    }

    /// <summary>Runs a command of the toolbar or context menu; the result goes back to the shell.</summary>
    public virtual object ExecuteCommand(MenuEntry entry)
    {
        return null;
    }

    /// <summary>The title of the panel's window.</summary>
    public virtual string GetDisplayName()
    {
        return context != null && context.Title != null ? context.Title : Name;
    }

    /// <summary>The toolbar commands of the panel, by group; null for none.</summary>
    public virtual ConfigElement GetToolbarButtons()
    {
        return null;
    }

    /// <summary>The commands of the panel's context menu; null for none.</summary>
    public virtual ConfigElement GetContextCommands()
    {
        return null;
    }

    /// <summary>What the panel has selected (a record, or a collection of them when picking several).</summary>
    public virtual object GetSelection()
    {
        return null;
    }

    public virtual void SetSelection(object value)
    {
        throw new NotSupportedException();
    }

    /// <summary>A description of the panel's state for the error log.</summary>
    public virtual string DescribeState()
    {
        return GetType().FullName;
    }

    /// <summary>The text of the panel's status line.</summary>
    public virtual string GetCaption()
    {
        return string.Empty;
    }

    /// <summary>Restores the panel's saved view once the choice is set.</summary>
    public virtual void RestoreViewState()
    {
    }
}

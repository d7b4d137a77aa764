using System;
using System.Collections;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Collections2;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A list of the records of a child set (DataPath) of the record it is bound to: one row per
/// record, one column per path of ColumnProvider (read from that record). The add button asks
/// the panel for a new record (AddRequested); the delete button removes the selected record
/// from the set.
/// </summary>
public class EntityListView : ListView, ControlItem
{
    private EntityRecord rootEntity;
    private bool readOnly;
    private Button addButton;
    private Button deleteButton;

    public EntityListView()
    {
        ItemBackColor = SystemColors.Window;
    }

    /// <summary>Raised when the user asks for a new record (the add button).</summary>
    public event AddRequestedEventHandler AddRequested;

    /// <summary>Raised after the list changed its record's set (a record removed).</summary>
    public event EventHandler ValueChanged;

    /// <summary>The child set listed, from the bound record.</summary>
    public ArgumentList DataPath { get; set; }

    /// <summary>The columns: one path per column, read from each listed record.</summary>
    public IndexProvider ColumnProvider { get; set; }

    /// <summary>Shows only the records it accepts (null shows all).</summary>
    public Predicate<EntityRecord> Filter { get; set; }

    /// <summary>A bound control that shows the selected record (null for none).</summary>
    public ControlItem Navigation { get; set; }

    /// <summary>The back colour of the rows.</summary>
    public Color ItemBackColor { get; set; }

    /// <summary>The name under which the list's layout (column widths) is known.</summary>
    public string LayoutKey { get; set; }

    /// <summary>The record whose set is listed.</summary>
    public EntityRecord RootEntity
    {
        get { return rootEntity; }
        set
        {
            rootEntity = value;
            RebuildItems();
        }
    }

    /// <summary>The record of the selected row, or null.</summary>
    public EntityRecord SelectedEntity
    {
        get { return SelectedItems.Count == 0 ? null : SelectedItems[0].Tag as EntityRecord; }
    }

    public void SetAddButton(Button button)
    {
        addButton = button;
        button.Click += delegate
        {
            if (!readOnly && rootEntity != null && AddRequested != null)
                AddRequested(this, new AddRequestedEventArgs());
        };
        UpdateButtons();
    }

    public void SetDeleteButton(Button button)
    {
        deleteButton = button;
        button.Click += delegate { DeleteSelected(); };
        UpdateButtons();
    }

    /// <summary>Fills the rows again from the set of the record.</summary>
    public void RebuildItems()
    {
        BeginUpdate();
        try
        {
            Items.Clear();
            IEnumerable records = GetRecords();
            if (records != null)
            {
                foreach (EntityRecord record in records)
                {
                    if (Filter != null && !Filter(record))
                        continue;
                    ListViewItem row = new ListViewItem(GetCellText(record, 0));
                    for (int column = 1; column < Columns.Count; column++)
                        row.SubItems.Add(GetCellText(record, column));
                    row.Tag = record;
                    row.BackColor = ItemBackColor;
                    Items.Add(row);
                }
            }
        }
        finally
        {
            EndUpdate();
        }
        UpdateButtons();
    }

    /// <summary>Shows the records' current values again, keeping the selection.</summary>
    public void RefreshView()
    {
        EntityRecord selected = SelectedEntity;
        RebuildItems();
        foreach (ListViewItem row in Items)
        {
            if (selected != null && Equals(row.Tag, selected))
            {
                row.Selected = true;
                row.EnsureVisible();
            }
        }
    }

    private IEnumerable GetRecords()
    {
        if (rootEntity == null || DataPath == null)
            return null;
        return DataPath.GetValue(rootEntity) as IEnumerable;
    }

    private string GetCellText(EntityRecord record, int column)
    {
        if (ColumnProvider == null || column >= ColumnProvider.Count)
            return string.Empty;
        object value = ColumnProvider.GetPath(column).GetValue(record);
        var linked = value as EntityRecord;
        if (linked != null)
            return linked.GetDisplayText();
        return Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    private void DeleteSelected()
    {
        EntityRecord selected = SelectedEntity;
        var set = GetRecords() as PlanValueSmoSet;
        if (readOnly || selected == null || set == null)
            return;
        set.Remove(selected);
        RebuildItems();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private void UpdateButtons()
    {
        if (addButton != null)
            addButton.Enabled = !readOnly && rootEntity != null;
        if (deleteButton != null)
            deleteButton.Enabled = !readOnly && SelectedEntity != null;
    }

    protected override void OnSelectedIndexChanged(EventArgs e)
    {
        base.OnSelectedIndexChanged(e);
        UpdateButtons();
        if (Navigation != null)
            Navigation.SetItem(SelectedEntity);
    }

    #region ControlItem

    ArgumentValue ControlItem.GetBindingKey()
    {
        return DataPath;
    }

    void ControlItem.SetItem(EntityRecord item)
    {
        RootEntity = item;
    }

    bool ControlItem.IsValid()
    {
        return true;
    }

    string ControlItem.GetErrorText()
    {
        return null;
    }

    void ControlItem.SetReadOnly(bool value)
    {
        readOnly = value;
        UpdateButtons();
    }

    #endregion
}

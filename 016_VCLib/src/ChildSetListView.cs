using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

/// <summary>
/// The base of the lists bound to a child set of a record (ListViewEnh, ItemListView): the set
/// (SetSource) of the bound record (SetItem), the rows' filter (FilterText), the read-only state,
/// and removing the selected rows' records from the set. RefreshView reads the rows.
/// </summary>
public abstract class ChildSetListView : ListView, ControlItem
{
    private ArgumentValue source;
    private EntityRecord item;
    private string filterText;

    public event EventHandler ValueChanged;

    /// <summary>The account the list is shown for (null: any).</summary>
    public EntityRecord Account { get; set; }

    /// <summary>Only rows whose text contains it are shown (null or empty: all rows).</summary>
    public string FilterText
    {
        get { return filterText; }
        set
        {
            filterText = value;
            RefreshView();
        }
    }

    /// <summary>True when the user may not change the set.</summary>
    protected bool IsReadOnly { get; private set; }

    /// <summary>Binds the list to the child set at this key of the record.</summary>
    protected void SetSource(ArgumentValue set)
    {
        source = set;
        RefreshView();
    }

    protected PlanValueSmoSet GetSet()
    {
        return source == null || item == null ? null : source.GetValue(item) as PlanValueSmoSet;
    }

    /// <summary>False when the filter hides a row with these texts.</summary>
    protected bool PassesFilter(IEnumerable<string> texts)
    {
        return string.IsNullOrEmpty(filterText) || texts.Any(t => t.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) >= 0);
    }

    /// <summary>The text of a value in a row: a record by its code (else its key).</summary>
    protected static string Display(object value)
    {
        var record = value as EntityRecord;
        if (record != null)
            return record.GetCode() ?? Convert.ToString(record.PrimaryKey);
        return Convert.ToString(value);
    }

    /// <summary>Removes the selected rows' records from the set.</summary>
    protected void RemoveSelected()
    {
        PlanValueSmoSet set = GetSet();
        if (set == null || IsReadOnly || SelectedItems.Count == 0)
            return;
        foreach (ListViewItem row in SelectedItems.Cast<ListViewItem>().ToList())
            set.Remove((EntityRecord)row.Tag);
        RefreshView();
        OnValueChanged();
    }

    protected void OnValueChanged()
    {
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    #region ControlItem

    public ArgumentValue GetBindingKey()
    {
        return source;
    }

    public void SetItem(EntityRecord item)
    {
        this.item = item;
        RefreshView();
    }

    public abstract void RefreshView();

    public bool IsValid()
    {
        return true;
    }

    public string GetErrorText()
    {
        return null;
    }

    public virtual void SetReadOnly(bool readOnly)
    {
        IsReadOnly = readOnly;
    }

    #endregion
}

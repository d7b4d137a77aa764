using System;
using System.Linq;
using System.Windows.Forms;
using Collections2;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A list bound to a child set of a record (Bind): one row per child record showing the column
/// named by ColumnKey (a dotted path from the child). The Add link asks the panel to add items
/// (AddItems), the Remove link removes the selected rows; with AllowEdit a row's text can be
/// edited in place and is written into the child record.
/// </summary>
public class ItemListView : ListView, ControlItem, IFilterable, App.ListBinding.IListBinding
{
    private ArgumentValue source;
    private EntityRecord item;
    private LinkLabel addLink;
    private LinkLabel removeLink;
    private string filterText;
    private bool readOnly;
    private bool autoSizeColumns;

    public event EventHandler ValueChanged;

    /// <summary>Raised when the user asks to add items (the Add link).</summary>
    public event ItemEventHandler AddItems;

    /// <summary>The child set of the bound record the rows show.</summary>
    public void Bind(ArgumentList set)
    {
        source = set;
        Reload();
    }

    /// <summary>The dotted path of the column each row shows (null: the child's code).</summary>
    public string ColumnKey { get; set; }

    /// <summary>True when a row's text may be edited in place.</summary>
    public bool AllowEdit
    {
        get { return LabelEdit; }
        set { LabelEdit = value; }
    }

    /// <summary>The account the list is shown for (null: any).</summary>
    public EntityRecord Account { get; set; }

    public string FilterText
    {
        get { return filterText; }
        set
        {
            filterText = value;
            Reload();
        }
    }

    public LinkLabel AddLink
    {
        get { return addLink; }
        set
        {
            if (addLink != null)
                addLink.LinkClicked -= OnAddClicked;
            addLink = value;
            if (addLink != null)
                addLink.LinkClicked += OnAddClicked;
        }
    }

    public LinkLabel RemoveLink
    {
        get { return removeLink; }
        set
        {
            if (removeLink != null)
                removeLink.LinkClicked -= OnRemoveClicked;
            removeLink = value;
            if (removeLink != null)
                removeLink.LinkClicked += OnRemoveClicked;
        }
    }

    private ArgumentValue GetColumnPath()
    {
        if (string.IsNullOrEmpty(ColumnKey))
            return null;
        return new ArgumentList(ColumnKey.Split('.').Select(name => (ArgumentValue)new NodeKinds.BindingMode(name)).ToArray());
    }

    private PlanValueSmoSet GetSet()
    {
        return source == null || item == null ? null : source.GetValue(item) as PlanValueSmoSet;
    }

    // The list under the method names of the record forms.
    public void SetValidationResult(ArgumentList set) { Bind(set); }
    public void SetAddLink(LinkLabel link) { AddLink = link; }
    public void SetRemoveLink(LinkLabel link) { RemoveLink = link; }
    public void SetSettingsKey(string key) { ColumnKey = key; }
    public void SetDataSource(EntityRecord account) { Account = account; }

    void App.ListBinding.IListBinding.SetDisplayMember(string column)
    {
        if (column != null)
            ColumnKey = column;
    }

    /// <summary>Sizes the columns to their contents whenever the rows are read (true).</summary>
    public void SetAutoSizeColumns(bool autoSize) { autoSizeColumns = autoSize; }

    /// <summary>Reads the rows again from the bound record's set.</summary>
    public void Reload()
    {
        BeginUpdate();
        try
        {
            Items.Clear();
            PlanValueSmoSet set = GetSet();
            if (set == null)
                return;
            if (Columns.Count == 0)
                Columns.Add(ColumnKey ?? string.Empty, Math.Max(100, Width - 8));
            ArgumentValue path = GetColumnPath();
            foreach (EntityRecord child in set)
            {
                object value = path == null ? (object)(child.GetCode() ?? Convert.ToString(child.PrimaryKey)) : path.GetValue(child);
                var record = value as EntityRecord;
                string text = record != null ? record.GetCode() ?? Convert.ToString(record.PrimaryKey) : Convert.ToString(value);
                if (!string.IsNullOrEmpty(filterText) && text.IndexOf(filterText, StringComparison.CurrentCultureIgnoreCase) < 0)
                    continue;
                Items.Add(new ListViewItem(text) { Tag = child });
            }
        }
        finally
        {
            EndUpdate();
        }
        if (autoSizeColumns && Columns.Count > 0)
            AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
    }

    #region ControlItem

    public ArgumentValue GetBindingKey()
    {
        return source;
    }

    public void SetItem(EntityRecord item)
    {
        this.item = item;
        Reload();
    }

    public void RefreshView()
    {
        Reload();
    }

    public bool IsValid()
    {
        return true;
    }

    public string GetErrorText()
    {
        return null;
    }

    public void SetReadOnly(bool readOnly)
    {
        this.readOnly = readOnly;
        if (addLink != null)
            addLink.Enabled = !readOnly;
        if (removeLink != null)
            removeLink.Enabled = !readOnly;
    }

    #endregion

    private void OnAddClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (!readOnly && AddItems != null)
            AddItems(this, new ItemEventArgs());
    }

    private void OnRemoveClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        PlanValueSmoSet set = GetSet();
        if (set == null || readOnly || SelectedItems.Count == 0)
            return;
        foreach (ListViewItem row in SelectedItems.Cast<ListViewItem>().ToList())
            set.Remove((EntityRecord)row.Tag);
        Reload();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    protected override void OnAfterLabelEdit(LabelEditEventArgs e)
    {
        base.OnAfterLabelEdit(e);
        ArgumentValue path = GetColumnPath();
        if (e.CancelEdit || e.Label == null || path == null || readOnly)
            return;
        path.SetValue((EntityRecord)Items[e.Item].Tag, e.Label);
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}

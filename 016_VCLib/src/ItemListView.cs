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
public class ItemListView : ChildSetListView, IFilterable, App.ListBinding.IListBinding
{
    private LinkLabel addLink;
    private LinkLabel removeLink;
    private bool autoSizeColumns;

    /// <summary>Raised when the user asks to add items (the Add link).</summary>
    public event ItemEventHandler AddItems;

    /// <summary>The child set of the bound record the rows show.</summary>
    public void Bind(ArgumentList set)
    {
        SetSource(set);
    }

    /// <summary>The dotted path of the column each row shows (null: the child's code).</summary>
    public string ColumnKey { get; set; }

    /// <summary>True when a row's text may be edited in place.</summary>
    public bool AllowEdit
    {
        get { return LabelEdit; }
        set { LabelEdit = value; }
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
                string text = Display(value);
                if (!PassesFilter(new[] { text }))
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

    public override void RefreshView()
    {
        Reload();
    }

    public override void SetReadOnly(bool readOnly)
    {
        base.SetReadOnly(readOnly);
        if (addLink != null)
            addLink.Enabled = !readOnly;
        if (removeLink != null)
            removeLink.Enabled = !readOnly;
    }

    private void OnAddClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        if (!IsReadOnly && AddItems != null)
            AddItems(this, new ItemEventArgs());
    }

    private void OnRemoveClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        RemoveSelected();
    }

    protected override void OnAfterLabelEdit(LabelEditEventArgs e)
    {
        base.OnAfterLabelEdit(e);
        ArgumentValue path = GetColumnPath();
        if (e.CancelEdit || e.Label == null || path == null || IsReadOnly)
            return;
        path.SetValue((EntityRecord)Items[e.Item].Tag, e.Label);
        OnValueChanged();
    }
}

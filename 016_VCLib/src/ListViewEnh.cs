using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Collections2;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A list bound to a child set of a record (SetColumns): one row per child record, one column
/// per path of Indexes read from the child. The Browse link adds rows for records the user
/// picks (the first path's link target), the Clear link removes the selected rows. Rows
/// alternate their background colour; FilterText shows only the rows containing it.
/// </summary>
public class ListViewEnh : ChildSetListView
{
    private static readonly Dictionary<string, int[]> columnWidths = new Dictionary<string, int[]>();
    private IndexProvider indexes;
    private LinkLabel browseLink;
    private LinkLabel clearLink;

    /// <summary>The child set of the bound record the rows show.</summary>
    public void SetColumns(ArgumentList set)
    {
        SetSource(set);
    }

    public void Bind(ArgumentList set)
    {
        SetColumns(set);
    }

    /// <summary>The paths read from each child record, one per column.</summary>
    public IndexProvider Indexes
    {
        get { return indexes; }
        set
        {
            indexes = value;
            RefreshView();
        }
    }

    /// <summary>The background of every second row.</summary>
    public Color AlternateBackColor { get; set; }

    /// <summary>The key the column widths are kept under while the client runs (null: not kept).</summary>
    public string SettingsKey { get; set; }

    /// <summary>The control that moves through the list's records with it (null: none).</summary>
    public Control Navigation { get; set; }

    public LinkLabel BrowseLink
    {
        get { return browseLink; }
        set
        {
            if (browseLink != null)
                browseLink.LinkClicked -= OnBrowseClicked;
            browseLink = value;
            if (browseLink != null)
                browseLink.LinkClicked += OnBrowseClicked;
        }
    }

    public LinkLabel ClearLink
    {
        get { return clearLink; }
        set
        {
            if (clearLink != null)
                clearLink.LinkClicked -= OnClearClicked;
            clearLink = value;
            if (clearLink != null)
                clearLink.LinkClicked += OnClearClicked;
        }
    }

    public override void RefreshView()
    {
        KeepWidths();
        BeginUpdate();
        try
        {
            Items.Clear();
            PlanValueSmoSet set = GetSet();
            if (set == null)
                return;
            int row = 0;
            foreach (EntityRecord child in set)
            {
                string[] texts = indexes == null || indexes.Count == 0
                    ? new[] { child.GetCode() ?? Convert.ToString(child.PrimaryKey) }
                    : indexes.Select(path => Display(path.GetValue(child))).ToArray();
                if (!PassesFilter(texts))
                    continue;
                var listItem = new ListViewItem(texts) { Tag = child };
                if (row++ % 2 == 1 && !AlternateBackColor.IsEmpty)
                    listItem.BackColor = AlternateBackColor;
                Items.Add(listItem);
            }
        }
        finally
        {
            EndUpdate();
        }
        RestoreWidths();
    }

    public override void SetReadOnly(bool readOnly)
    {
        base.SetReadOnly(readOnly);
        if (browseLink != null)
            browseLink.Enabled = !readOnly;
        if (clearLink != null)
            clearLink.Enabled = !readOnly;
    }

    /// <summary>Adds a row for each record the user picks: the record goes into the first link of the first path.</summary>
    private void OnBrowseClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        try
        {
            PlanValueSmoSet set = GetSet();
            if (set == null || IsReadOnly)
                return;
            ArgumentValue link = indexes != null && indexes.Count > 0 ? FirstKey(indexes[0]) : null;
            if (link == null)
            {
                set.AddNew();
            }
            else
            {
                string childName = set.Definition.Target;
                string targetName = EntityRecord.CreateByPath(childName, new PriteTra.Expression.Path(link.ToOption())).Target;
                var choice = new ChoiceItem { MultiSelect = true };
                ((IMenuCommandInfo)choice).Name = targetName;
                var picked = WindowManager.Show(choice, true) as App.Collections.AccountStateCollection;
                if (picked == null || picked.Count == 0)
                    return;
                foreach (EntityRecord record in picked)
                    link.SetValue(set.AddNew(), record);
            }
            RefreshView();
            OnValueChanged();
        }
        catch (Exception ex)
        {
            ErrorLog.Write(ex);
            MessageBox.Show(FindForm(), ex.Message);
        }
    }

    private static ArgumentValue FirstKey(ArgumentValue path)
    {
        var list = path as ArgumentList;
        return list != null ? list.Items[0] : path;
    }

    /// <summary>Removes the selected rows' records from the set.</summary>
    private void OnClearClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
        RemoveSelected();
    }

    private void KeepWidths()
    {
        if (!string.IsNullOrEmpty(SettingsKey) && Columns.Count > 0)
            columnWidths[SettingsKey] = Columns.Cast<ColumnHeader>().Select(c => c.Width).ToArray();
    }

    private void RestoreWidths()
    {
        int[] widths;
        if (string.IsNullOrEmpty(SettingsKey) || !columnWidths.TryGetValue(SettingsKey, out widths))
            return;
        for (int i = 0; i < widths.Length && i < Columns.Count; i++)
            Columns[i].Width = widths[i];
    }
}

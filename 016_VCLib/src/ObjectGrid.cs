using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Collections;
using EntityFactories;
using NodeFlags;

/// <summary>
/// The list of a browser: the records of a choice's data object meeting its filter, one row each
/// with the choice's columns (the record's text when it names none). It has an optional caption
/// and a quick-filter box that hides the rows whose texts do not contain what is typed.
/// </summary>
public class ObjectGrid : UserControl
{
    private readonly Label captionLabel;
    private readonly TextBox filterBox;
    private readonly ListView list;
    private ChoiceItem settings = new ChoiceItem();
    private List<ArgumentValue> columns = new List<ArgumentValue>();
    private AccountStateCollection records = new AccountStateCollection();
    private bool autoRefresh = true;

    public ObjectGrid()
    {
        list = new ListView();
        list.Dock = DockStyle.Fill;
        list.View = View.Details;
        list.FullRowSelect = true;
        list.HideSelection = false;
        list.MultiSelect = false;
        list.ItemActivate += (sender, e) => OnItemActivated(EventArgs.Empty);
        list.SelectedIndexChanged += (sender, e) => OnItemValidated(EventArgs.Empty);
        list.MouseUp += (sender, e) => OnMouseUp(e);
        list.MouseLeave += (sender, e) => OnMouseLeave(e);

        filterBox = new TextBox();
        filterBox.Dock = DockStyle.Top;
        filterBox.TextChanged += (sender, e) => FillRows();

        captionLabel = new Label();
        captionLabel.Dock = DockStyle.Top;
        captionLabel.Height = 18;

        Controls.Add(list);
        Controls.Add(filterBox);
        Controls.Add(captionLabel);
    }

    /// <summary>Raised after the rows are read again, while auto refresh is on.</summary>
    public event EventHandler RefreshRequested;

    /// <summary>Raised when a row is activated (double click, Enter).</summary>
    public event EventHandler ItemActivated;

    /// <summary>Raised when the selected rows change.</summary>
    public event EventHandler ItemValidated;

    /// <summary>True when the list (or the grid) has the focus.</summary>
    public new bool Focused
    {
        get { return list.Focused || base.Focused; }
    }

    protected virtual void OnItemActivated(EventArgs e)
    {
        EventHandler handler = ItemActivated;
        if (handler != null)
            handler(this, e);
    }

    protected virtual void OnItemValidated(EventArgs e)
    {
        EventHandler handler = ItemValidated;
        if (handler != null)
            handler(this, e);
    }

    public void SetShowCaption(bool show)
    {
        captionLabel.Visible = show;
    }

    public void SetShowFilterPanel(bool show)
    {
        filterBox.Visible = show;
        if (!show)
            filterBox.Text = string.Empty;
    }

    /// <summary>Turns on or off the RefreshRequested notice after each reading of the rows.</summary>
    public void SetAutoRefresh(bool value)
    {
        autoRefresh = value;
    }

    /// <summary>Picking: several rows may be selected.</summary>
    public void SetSelectMode(bool selectMode)
    {
        list.MultiSelect = selectMode;
    }

    /// <summary>Takes the choice to show: its data object, columns, filter, sort order, layout and current record.</summary>
    public void Initialize(ChoiceItem choice)
    {
        settings = choice ?? new ChoiceItem();
        columns = settings.Columns != null ? settings.Columns.ToList() : new List<ArgumentValue>();
        if (columns.Count == 0)
            columns.Add(NodeInterop.AccountState.TextColumn);
        captionLabel.Text = settings.Title;
        list.Columns.Clear();
        foreach (ArgumentValue column in columns)
            list.Columns.Add(column.ToString(), 150);
        ApplyLayout(settings.GridLayout);
    }

    /// <summary>The choice the grid shows; its Filter restricts the rows at the next RefreshData.</summary>
    public ChoiceItem GetSettings()
    {
        return settings;
    }

    /// <summary>The columns of the rows, each as a path from the record.</summary>
    public NodeCollections.BindingResult GetBinding(App.Actions.ActionContext context)
    {
        var binding = new NodeCollections.BindingResult();
        foreach (ArgumentValue column in columns)
            binding.Add(new Collections2.ArgumentList(column));
        return binding;
    }

    /// <summary>Empties the list until the rows are read again.</summary>
    public void ResetView()
    {
        records = new AccountStateCollection();
        list.Items.Clear();
    }

    /// <summary>
    /// Reads the rows again. With keepCurrent the record current before (or the choice's current
    /// record) is selected again; with scrollToTop the first row is shown.
    /// </summary>
    public void RefreshData(bool keepCurrent, bool scrollToTop)
    {
        EntityRecord current = HasSelection() ? GetSelectedItems().GetItem(0) : settings.CurrentItem;
        string dataName = ((IMenuCommandInfo)settings).ScopeName;
        if (string.IsNullOrEmpty(dataName))
            return;
        var query = new EntityQuery(dataName, settings.Filter);
        foreach (ArgumentValue column in columns)
            query.GetColumns().Add(column);
        records = query.Execute();
        if (settings.SortOrder != null)
            records.SortBy(settings.SortOrder);
        FillRows();
        if (keepCurrent && current != null)
            foreach (ListViewItem row in list.Items)
                if (EntityRecord.AreEqual((EntityRecord)row.Tag, current))
                {
                    row.Selected = true;
                    row.EnsureVisible();
                    break;
                }
        if (scrollToTop && list.Items.Count > 0 && list.SelectedItems.Count == 0)
            list.EnsureVisible(0);
        if (autoRefresh && RefreshRequested != null)
            RefreshRequested(this, EventArgs.Empty);
    }

    private void FillRows()
    {
        string text = filterBox.Text;
        list.BeginUpdate();
        list.Items.Clear();
        foreach (EntityRecord record in records)
        {
            string[] texts = columns.Select(c => Convert.ToString(c.GetValue(record))).ToArray();
            if (text.Length > 0 && !texts.Any(t => t.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0))
                continue;
            list.Items.Add(new ListViewItem(texts) { Tag = record });
        }
        list.EndUpdate();
    }

    public bool HasSelection()
    {
        return list.SelectedItems.Count > 0;
    }

    /// <summary>The selected records, in the order of the rows.</summary>
    public AccountStateCollection GetSelectedItems()
    {
        var selected = new AccountStateCollection();
        foreach (ListViewItem row in list.SelectedItems)
            selected.Add((EntityRecord)row.Tag);
        return selected;
    }

    /// <summary>Moves the focus to the list and selects its first row.</summary>
    public void FocusFirstRow()
    {
        list.Focus();
        if (list.Items.Count > 0)
        {
            list.SelectedItems.Clear();
            list.Items[0].Selected = true;
            list.Items[0].Focused = true;
        }
    }

    /// <summary>The number of rows shown (after the quick filter).</summary>
    public int GetVisibleCount()
    {
        return list.Items.Count;
    }

    /// <summary>The number of records read.</summary>
    public int GetTotalCount()
    {
        return records.Count;
    }

    /// <summary>The widths of the columns, separated by semicolons.</summary>
    public string GetLayout()
    {
        return string.Join(";", list.Columns.Cast<ColumnHeader>().Select(c => c.Width.ToString()));
    }

    private void ApplyLayout(string layout)
    {
        if (string.IsNullOrEmpty(layout))
            return;
        string[] widths = layout.Split(';');
        for (int i = 0; i < widths.Length && i < list.Columns.Count; i++)
        {
            int width;
            if (int.TryParse(widths[i], out width))
                list.Columns[i].Width = width;
        }
    }

    /// <summary>Saves the rows shown to a file of tab-separated values the user names.</summary>
    public void Export()
    {
        using (var dialog = new SaveFileDialog())
        {
            dialog.Filter = "*.txt|*.txt|*.*|*.*";
            if (dialog.ShowDialog(FindForm()) != DialogResult.OK)
                return;
            var text = new StringBuilder();
            text.AppendLine(string.Join("\t", list.Columns.Cast<ColumnHeader>().Select(c => c.Text)));
            foreach (ListViewItem row in list.Items)
                text.AppendLine(string.Join("\t", row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text)));
            File.WriteAllText(dialog.FileName, text.ToString(), Encoding.UTF8);
        }
    }
}

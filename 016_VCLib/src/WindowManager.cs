using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using App.Collections;
using EntityFactories;
using NodeFlags;

/// <summary>
/// Opens the client's chooser windows: the records of the data object a choice names
/// (IMenuCommandInfo.Name) that meet its conditions, one row each with the keys of its Result
/// as columns; the user picks one (or several when the choice allows it).
/// </summary>
public static class WindowManager
{
    /// <summary>
    /// Shows the chooser for the choice. With pick, the window has OK and Cancel and gives the
    /// picked record (an AccountStateCollection when several may be picked); without, it only
    /// shows the records. Null when nothing is picked.
    /// </summary>
    public static object Show(ChoiceItem choice, bool pick)
    {
        if (choice == null)
            throw new ArgumentNullException("choice");
        AccountStateCollection records = Load(choice);
        List<ArgumentValue> columns = choice.Result != null ? choice.Result.ToList() : new List<ArgumentValue>();
        using (var form = new Form())
        using (var list = new ListView())
        {
            form.Text = ((IMenuCommandInfo)choice).Caption ?? choice.Name;
            form.StartPosition = FormStartPosition.CenterParent;
            form.ClientSize = new Size(520, 360);
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowInTaskbar = false;
            list.Dock = DockStyle.Fill;
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = choice.MultiSelect;
            if (columns.Count == 0)
                list.Columns.Add(choice.Name, 480);
            foreach (ArgumentValue column in columns)
                list.Columns.Add(column.ToString(), Math.Max(100, 480 / columns.Count));
            foreach (EntityRecord record in records)
            {
                string[] texts = columns.Count == 0
                    ? new[] { Display(record) }
                    : columns.Select(c => Display(c.GetValue(record))).ToArray();
                var row = new ListViewItem(texts) { Tag = record };
                row.Selected = EntityRecord.AreEqual(record, choice.SelectedValue);
                list.Items.Add(row);
            }
            form.Controls.Add(list);
            if (pick)
            {
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
            }
            if (form.ShowDialog(Form.ActiveForm) != DialogResult.OK || !pick)
                return null;
            var picked = new AccountStateCollection();
            foreach (ListViewItem row in list.SelectedItems)
                picked.Add((EntityRecord)row.Tag);
            if (choice.MultiSelect)
                return picked;
            return picked.Count > 0 ? picked[0] : null;
        }
    }

    /// <summary>Shows the chooser and gives the record picked (null: none); the records of the client are NodeInterop.AccountState records.</summary>
    public static NodeInterop.AccountState ShowPicker(ChoiceItem choice)
    {
        object result = Show(choice, true);
        var several = result as AccountStateCollection;
        if (several != null)
            return several.Count > 0 ? several.GetAt(0) : null;
        return (NodeInterop.AccountState)result;
    }

    /// <summary>
    /// Shows the chooser with OK and Cancel and gives the records picked (none when cancelled);
    /// columns, when given, are the keys shown for each record instead of the choice's Result.
    /// </summary>
    public static EntityCollection SelectItems(ChoiceItem choice, NodeCollections.BindingResult columns)
    {
        if (columns != null)
            choice.Result = columns;
        object result = Show(choice, true);
        var picked = new EntityCollection();
        var several = result as AccountStateCollection;
        if (several != null)
            picked.AddRange(several);
        else if (result != null)
            picked.Add((EntityRecord)result);
        return picked;
    }

    /// <summary>
    /// Shows the chooser for the choice with the keys of the result as columns and gives the
    /// records picked (none when the user cancels).
    /// </summary>
    public static AccountStateCollection ShowChoice(ChoiceItem choice, NodeCollections.BindingResult result)
    {
        if (result != null)
        {
            var columns = new NodeCollections.BindingResult();
            if (choice.Result != null)
                columns.AddRange(choice.Result);
            columns.AddRange(result);
            choice.Result = columns;
        }
        object picked = Show(choice, true);
        var several = picked as AccountStateCollection;
        if (several != null)
            return several;
        var records = new AccountStateCollection();
        if (picked != null)
            records.Add((EntityRecord)picked);
        return records;
    }

    /// <summary>Shows the chooser for picking several records with the given keys as columns; null when cancelled.</summary>
    public static Selections.SelectionCollection ShowMultiPicker(ChoiceItem choice, NodeCollections.BindingResult columns)
    {
        EntityCollection picked = SelectItems(choice, columns);
        if (picked.Count == 0)
            return null;
        var selection = new Selections.SelectionCollection();
        selection.AddRange(picked);
        return selection;
    }

    /// <summary>The records the choice offers: its data object's records meeting all its conditions.</summary>
    private static AccountStateCollection Load(ChoiceItem choice)
    {
        var filter = new FilterBuilder();
        filter.Add(choice.Criteria);
        filter.Add(choice.Context);
        filter.Add(choice.Binding);
        filter.Add(choice.Filter);
        var query = new EntityQuery(choice.Name, filter);
        if (choice.Result != null)
            query.GetSelection().AddRange(choice.Result);
        return query.Execute();
    }

    /// <summary>Shows the records of the choice in the current window (a dialog the user closes).</summary>
    public static void Open(ChoiceItem choice)
    {
        Show(choice, false);
    }

    /// <summary>Shows the records of the choice in a window of its own, beside the main window.</summary>
    public static void OpenNew(ChoiceItem choice)
    {
        if (choice == null)
            throw new ArgumentNullException("choice");
        var form = new Form();
        var list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        form.Text = ((IMenuCommandInfo)choice).Caption ?? choice.Name;
        form.ClientSize = new Size(520, 360);
        list.Columns.Add(choice.Name, 480);
        foreach (EntityRecord record in Load(choice))
            list.Items.Add(new ListViewItem(Display(record)) { Tag = record });
        form.Controls.Add(list);
        form.Show(Form.ActiveForm);
    }

    private static string Display(object value)
    {
        var record = value as EntityRecord;
        if (record != null)
            return record.GetCode() ?? Convert.ToString(record.PrimaryKey);
        return Convert.ToString(value);
    }
}

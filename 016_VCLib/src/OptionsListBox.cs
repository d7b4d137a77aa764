using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A list of records to choose from (SetItems), each with a check box: the checked ones are the
/// records the bound record holds at its key (a child set or a list); checking or unchecking a
/// row adds the record there or takes it out. A row shows the value at the display key
/// (SetDisplayArguments), else the record's code.
/// </summary>
public class OptionsListBox : CheckedListBox, ControlItem
{
    private ArgumentValue key;
    private ArgumentValue displayKey;
    private EntityRecord item;
    private IList options;
    private bool showing;
    private bool readOnly;

    public event EventHandler ValueChanged;

    public OptionsListBox()
    {
        CheckOnClick = true;
    }

    /// <summary>Binds the list to the key of its record that holds the chosen records.</summary>
    public void SetBinding(ArgumentValue key)
    {
        this.key = key;
        RefreshView();
    }

    /// <summary>The key whose value a row shows (null: the record's code).</summary>
    public void SetDisplayArguments(ArgumentValue display)
    {
        displayKey = display;
        RefreshView();
    }

    /// <summary>The records offered (null: none).</summary>
    public void SetItems(IList items)
    {
        options = items;
        RefreshView();
    }

    public ArgumentValue GetBindingKey()
    {
        return key;
    }

    public void SetItem(EntityRecord item)
    {
        this.item = item;
        RefreshView();
    }

    public void RefreshView()
    {
        showing = true;
        BeginUpdate();
        try
        {
            Items.Clear();
            if (options == null)
                return;
            object chosen = key == null || item == null ? null : key.GetValue(item);
            foreach (object option in options)
                Items.Add(new Row(option, Display(option)), Contains(chosen, option));
        }
        finally
        {
            EndUpdate();
            showing = false;
        }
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
    }

    protected override void OnItemCheck(ItemCheckEventArgs ice)
    {
        if (showing)
        {
            base.OnItemCheck(ice);
            return;
        }
        if (readOnly || key == null || item == null)
        {
            ice.NewValue = ice.CurrentValue;
            return;
        }
        base.OnItemCheck(ice);
        object option = ((Row)Items[ice.Index]).Value;
        object chosen = key.GetValue(item);
        bool check = ice.NewValue == CheckState.Checked;
        var set = chosen as PlanValueSmoSet;
        var record = option as EntityRecord;
        if (set != null && record != null)
        {
            if (check && set.IndexOf(record) < 0)
                set.Add(record);
            else if (!check)
                set.Remove(record);
        }
        else
        {
            var list = chosen as IList;
            if (list == null)
                return;
            if (check && !list.Contains(option))
                list.Add(option);
            else if (!check)
                list.Remove(option);
        }
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    private static bool Contains(object chosen, object option)
    {
        var set = chosen as PlanValueSmoSet;
        var record = option as EntityRecord;
        if (set != null)
            return record != null && set.IndexOf(record) >= 0;
        var list = chosen as IList;
        return list != null && list.Contains(option);
    }

    private string Display(object option)
    {
        var record = option as EntityRecord;
        if (record == null)
            return Convert.ToString(option);
        if (displayKey != null)
            return Convert.ToString(displayKey.GetValue(record));
        return record.GetCode() ?? Convert.ToString(record.PrimaryKey);
    }

    private sealed class Row
    {
        public Row(object value, string text)
        {
            Value = value;
            Text = text;
        }

        public object Value { get; private set; }
        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }
}

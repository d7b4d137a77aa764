using System;
using EntityFactories;
using NodeFlags;

/// <summary>
/// The number box as a bound control: Bind gives it the column (or path) of its record; it shows
/// the column's value (an empty column shows the minimum) and writes the number the user sets
/// back into the record.
/// </summary>
public partial class NumericSpin : ControlItem
{
    private ArgumentValue bindingKey;
    private EntityRecord boundItem;
    private bool showingValue;

    /// <summary>Binds the box to a key of its record.</summary>
    public void Bind(ArgumentValue key)
    {
        bindingKey = key;
        RefreshView();
    }

    public void SetMaximum(decimal maximum)
    {
        Maximum = maximum;
    }

    public void SetMinimum(decimal minimum)
    {
        Minimum = minimum;
    }

    /// <summary>The path the box is bound by (its binding key as a path; null when unbound).</summary>
    public Collections2.ArgumentList Query
    {
        get { return bindingKey == null ? null : bindingKey as Collections2.ArgumentList ?? new Collections2.ArgumentList(bindingKey); }
    }

    /// <summary>The record the box's path starts at.</summary>
    public EntityRecord DataContext
    {
        get { return boundItem; }
    }

    public ArgumentValue GetBindingKey()
    {
        return bindingKey;
    }

    public void SetItem(EntityRecord item)
    {
        boundItem = item;
        RefreshView();
    }

    public void RefreshView()
    {
        showingValue = true;
        try
        {
            object value = bindingKey == null || boundItem == null ? null : bindingKey.GetValue(boundItem);
            decimal number = value == null || value is DBNull ? Minimum : Convert.ToDecimal(value);
            Value = Math.Max(Minimum, Math.Min(Maximum, number));
        }
        finally
        {
            showingValue = false;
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
        ReadOnly = readOnly;
        InterceptArrowKeys = !readOnly;
    }

    /// <summary>Writes the number the user set into the record; a value shown from the record raises nothing.</summary>
    protected override void OnValueChanged(EventArgs e)
    {
        if (showingValue)
            return;
        if (bindingKey != null && boundItem != null)
            bindingKey.SetValue(boundItem, Value);
        base.OnValueChanged(e);
    }

    /// <summary>Binds the box to a key of its record (Bind).</summary>
    public void SetBinding(ArgumentValue key)
    {
        Bind(key);
    }

    /// <summary>Calls the handler whenever the user changed the box's value (a value shown from the record raises nothing).</summary>
    public void AddChangedHandler(EventHandler handler)
    {
        ValueChanged += handler;
    }
}

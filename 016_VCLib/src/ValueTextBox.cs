using System;
using System.Globalization;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A text box bound to one column (or path) of a record: shows the value in the current
/// culture and writes what the user types back into the record, converted to the column's
/// type; text that does not convert leaves the record as it was and marks the box invalid.
/// </summary>
public partial class ValueTextBox : TextBox, ControlItem
{
    private ArgumentValue key;
    private EntityRecord item;
    private ControlItem linkedControl;
    private bool showing;
    private string errorText;

    public event EventHandler ValueChanged;

    /// <summary>Adds a handler of ValueChanged.</summary>
    public void AddValueChangedHandler(EventHandler handler)
    {
        ValueChanged += handler;
    }

    /// <summary>Binds the box to a key of its record.</summary>
    public void SetBindingMode(ArgumentValue key)
    {
        this.key = key;
        RefreshView();
    }

    public void SetBinding(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void Bind(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void SetBindingKey(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void BindTo(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void SetBindingPath(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    /// <summary>The control shown again whenever this box changes its record (null for none).</summary>
    public void SetLinkedControl(ControlItem control)
    {
        linkedControl = control;
    }

    public void SetLinkedItem(ControlItem control)
    {
        SetLinkedControl(control);
    }

    public ArgumentValue GetBindingKey()
    {
        return key;
    }

    public EntityRecord GetItem()
    {
        return item;
    }

    public void SetItem(EntityRecord item)
    {
        this.item = item;
        RefreshView();
    }

    public void RefreshView()
    {
        showing = true;
        try
        {
            errorText = null;
            Text = key == null || item == null ? string.Empty : FormatValue(key.GetValue(item));
        }
        finally
        {
            showing = false;
        }
    }

    public bool IsValid()
    {
        return errorText == null;
    }

    public string GetErrorText()
    {
        return errorText;
    }

    public void SetReadOnly(bool readOnly)
    {
        ReadOnly = readOnly;
    }

    /// <summary>False: the box only shows its value (SetReadOnly).</summary>
    public void SetEditable(bool editable)
    {
        SetReadOnly(!editable);
    }

    protected override void OnTextChanged(EventArgs e)
    {
        base.OnTextChanged(e);
        if (showing || key == null || item == null)
            return;
        try
        {
            key.SetValue(item, ParseValue(Text));
            errorText = null;
        }
        catch (Exception ex) when (ex is FormatException || ex is InvalidCastException || ex is OverflowException)
        {
            errorText = ex.Message;
            return;
        }
        if (linkedControl != null)
            linkedControl.RefreshView();
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The text shown for a value (a record shows its code, else its key).</summary>
    protected virtual string FormatValue(object value)
    {
        var record = value as EntityRecord;
        if (record != null)
            return record.GetCode() ?? Convert.ToString(record.PrimaryKey, CultureInfo.CurrentCulture);
        if (value is DateTime)
            return ((DateTime)value).TimeOfDay == TimeSpan.Zero ? ((DateTime)value).ToShortDateString() : ((DateTime)value).ToString(CultureInfo.CurrentCulture);
        return Convert.ToString(value, CultureInfo.CurrentCulture);
    }

    /// <summary>The value for the text, of the bound column's type (empty text is no value).</summary>
    protected virtual object ParseValue(string text)
    {
        if (string.IsNullOrEmpty(text))
            return null;
        ConfigOption option = key.ToOption();
        var path = option as PriteTra.Expression.Path ?? new PriteTra.Expression.Path(option);
        Type type = EntityRecord.CreateByPath(item.GetDataName(), path).ValueType;
        type = Nullable.GetUnderlyingType(type) ?? type;
        if (type == typeof(string) || type == typeof(object) || typeof(EntityRecord).IsAssignableFrom(type))
            return text;
        if (type == typeof(Guid))
            return new Guid(text);
        if (type == typeof(bool))
            return bool.Parse(text);
        return Convert.ChangeType(text, type, CultureInfo.CurrentCulture);
    }
}

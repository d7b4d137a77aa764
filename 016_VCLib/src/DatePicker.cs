using System;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A date box bound to one date column of a record: shows the record's date and writes the
/// date the user picks back into the record. With the check box shown, an unticked box is no
/// date (the column is cleared).
/// </summary>
public class DatePicker : DateTimePicker, ControlItem
{
    /// <summary>How the date is shown.</summary>
    public enum DateFormat
    {
        Long,
        Short,
        Time,
        Custom
    }

    private ArgumentValue key;
    private EntityRecord item;
    private bool showing;
    private string errorText;
    private EventHandler valueChanged;

    event EventHandler ControlItem.ValueChanged
    {
        add { valueChanged += value; }
        remove { valueChanged -= value; }
    }

    public void SetBindingMode(ArgumentValue key)
    {
        this.key = key;
        RefreshView();
    }

    public void Bind(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    public void SetBinding(ArgumentValue key)
    {
        SetBindingMode(key);
    }

    /// <summary>True when the bound column holds the date as a whole number of the form yyyyMMdd.</summary>
    public bool IsInt { get; set; }

    public void SetFormat(DateFormat format)
    {
        switch (format)
        {
            case DateFormat.Long: Format = DateTimePickerFormat.Long; break;
            case DateFormat.Time: Format = DateTimePickerFormat.Time; break;
            case DateFormat.Custom: Format = DateTimePickerFormat.Custom; break;
            default: Format = DateTimePickerFormat.Short; break;
        }
    }

    public void SetCustomFormat(string format)
    {
        CustomFormat = format;
    }

    public void SetShowCheckBox(bool show)
    {
        ShowCheckBox = show;
    }

    /// <summary>Adds a handler of the user's changes of the date (not of the record's date being shown).</summary>
    public void AddValueChanged(EventHandler handler)
    {
        valueChanged += handler;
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
        try
        {
            errorText = null;
            object value = key == null || item == null ? null : key.GetValue(item);
            if (IsInt && value != null && !(value is DateTime))
                value = DateTime.ParseExact(Convert.ToInt64(value).ToString("00000000"), "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            if (value is DateTime)
            {
                Value = (DateTime)value;
                if (ShowCheckBox)
                    Checked = true;
            }
            else if (ShowCheckBox)
            {
                Checked = false;
            }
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
        Enabled = !readOnly;
    }

    protected override void OnValueChanged(EventArgs e)
    {
        base.OnValueChanged(e);
        if (showing)
            return;
        if (key != null && item != null)
        {
            try
            {
                object date = ShowCheckBox && !Checked ? (object)null : Value;
                if (IsInt && date != null)
                    date = int.Parse(Value.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture), System.Globalization.CultureInfo.InvariantCulture);
                key.SetValue(item, date);
                errorText = null;
            }
            catch (Exception ex) when (ex is FormatException || ex is InvalidCastException)
            {
                errorText = ex.Message;
                return;
            }
        }
        valueChanged?.Invoke(this, EventArgs.Empty);
    }
}

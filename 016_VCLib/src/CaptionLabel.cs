using System;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A label bound to one key of its panel's record: it shows the value at the key as its text
/// (a caption such as a row's code and name) and is never edited.
/// </summary>
public class CaptionLabel : Label, ControlItem
{
    private ArgumentValue bindingKey;
    private EntityRecord boundItem;

    /// <summary>Binds the label to a key (column or path) of its record.</summary>
    public void SetBinding(ArgumentValue key)
    {
        bindingKey = key;
        RefreshView();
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
        object value = bindingKey == null || boundItem == null ? null : bindingKey.GetValue(boundItem);
        Text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
    }

    public bool IsValid()
    {
        return true;
    }

    public string GetErrorText()
    {
        return null;
    }

    /// <summary>A caption is read-only anyway.</summary>
    public void SetReadOnly(bool readOnly)
    {
    }

    /// <summary>Never raised: a caption changes nothing.</summary>
    public event EventHandler ValueChanged
    {
        add { }
        remove { }
    }
}

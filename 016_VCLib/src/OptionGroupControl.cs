using System;
using System.Collections;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A group of option buttons bound to one key of a record: one button per option (SetOptions,
/// shown by its text), the one whose option is the record's value is set, and setting another
/// writes its option into the record.
/// </summary>
public class OptionGroupControl : GroupBox, ControlItem
{
    private readonly FlowLayoutPanel panel = new FlowLayoutPanel();
    private ArgumentValue key;
    private EntityRecord item;
    private IList options;
    private bool showing;

    public event EventHandler ValueChanged;

    public OptionGroupControl()
    {
        panel.Dock = DockStyle.Fill;
        panel.FlowDirection = FlowDirection.TopDown;
        panel.WrapContents = true;
        Controls.Add(panel);
    }

    /// <summary>Binds the group to a key of its record.</summary>
    public void SetBinding(ArgumentValue key)
    {
        this.key = key;
        RefreshView();
    }

    /// <summary>The options offered, one button each (null: none).</summary>
    public void SetOptions(IList options)
    {
        this.options = options;
        panel.Controls.Clear();
        if (options != null)
        {
            foreach (object option in options)
            {
                var button = new RadioButton();
                button.AutoSize = true;
                button.Text = Convert.ToString(option);
                button.Tag = option;
                button.CheckedChanged += OnButtonCheckedChanged;
                panel.Controls.Add(button);
            }
        }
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
        try
        {
            object value = key == null || item == null ? null : key.GetValue(item);
            foreach (RadioButton button in panel.Controls)
                button.Checked = value != null && Equals(button.Tag, value);
        }
        finally
        {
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
        panel.Enabled = !readOnly;
    }

    private void OnButtonCheckedChanged(object sender, EventArgs e)
    {
        var button = (RadioButton)sender;
        if (showing || !button.Checked || key == null || item == null)
            return;
        key.SetValue(item, button.Tag);
        ValueChanged?.Invoke(this, EventArgs.Empty);
    }
}

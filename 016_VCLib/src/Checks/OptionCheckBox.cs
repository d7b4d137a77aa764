using System;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

namespace Checks
{
    /// <summary>A check box bound to a yes/no column of its record: checked when the column is true.</summary>
    public class OptionCheckBox : CheckBox, ControlItem
    {
        private ArgumentValue key;
        private EntityRecord item;
        private bool showing;

        public event EventHandler ValueChanged;

        public void Bind(ArgumentValue bindingKey)
        {
            key = bindingKey;
            RefreshView();
        }

        public void SetValidationException(ArgumentValue bindingKey)
        {
            Bind(bindingKey);
        }

        public ArgumentValue GetBindingKey()
        {
            return key;
        }

        public void SetItem(EntityRecord record)
        {
            item = record;
            RefreshView();
        }

        public void RefreshView()
        {
            showing = true;
            try
            {
                object value = key == null || item == null ? null : key.GetValue(item);
                Checked = value != null && !(value is DBNull) && Convert.ToBoolean(value);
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
            AutoCheck = !readOnly;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (showing || key == null || item == null)
                return;
            key.SetValue(item, Checked);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

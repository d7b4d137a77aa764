using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DataObjects;
using EntityFactories;
using NodeFlags;

namespace Combos
{
    /// <summary>
    /// A drop-down bound to a coded column (a status) of its record: it offers the column's codes
    /// by their captions (the column's Values in the metadata, loaded when the record is set with
    /// SetAutoLoad), shows the record's code and writes the code picked back.
    /// </summary>
    public class ChoiceComboBox : ComboBox, ControlItem
    {
        private ArgumentValue key;
        private EntityRecord item;
        private bool autoLoad;
        private bool showing;
        private bool allowNull;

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

        public void SetBinding(ArgumentValue bindingKey)
        {
            Bind(bindingKey);
        }

        /// <summary>True: the list starts with an empty entry, which clears the column.</summary>
        public void SetAllowNull(bool value)
        {
            allowNull = value;
        }

        /// <summary>False: the drop-down only shows the record's value (SetReadOnly).</summary>
        public void SetEditable(bool editable)
        {
            SetReadOnly(!editable);
        }

        public void SetAutoLoad(bool load)
        {
            autoLoad = load;
        }

        public void AddSelectionChanged(EventHandler handler)
        {
            SelectedIndexChanged += handler;
        }

        public ArgumentValue GetBindingKey()
        {
            return key;
        }

        public void SetItem(EntityRecord record)
        {
            item = record;
            if (autoLoad)
                LoadChoices();
            RefreshView();
        }

        /// <summary>Fills the drop-down with the codes of the bound column ("code=caption;…").</summary>
        private void LoadChoices()
        {
            Items.Clear();
            if (allowNull)
                Items.Add(string.Empty);
            if (key == null || item == null)
                return;
            ConfigOption option = key.ToOption();
            FieldDefinition column = EntityRecord.CreateByPath(item.GetDataName(), option as PriteTra.Expression.Path ?? new PriteTra.Expression.Path(option));
            if (column.Values == null)
                return;
            foreach (string pair in column.Values.Split(';'))
            {
                int equals = pair.IndexOf('=');
                int code;
                if (equals > 0 && int.TryParse(pair.Substring(0, equals).Trim(), out code))
                    Items.Add(new Choice(code, pair.Substring(equals + 1).Trim()));
            }
        }

        public void RefreshView()
        {
            showing = true;
            try
            {
                object value = key == null || item == null ? null : key.GetValue(item);
                SelectedIndex = -1;
                if (value == null || value is DBNull)
                    return;
                int code = Convert.ToInt32(value);
                for (int i = 0; i < Items.Count; i++)
                    if (Items[i] is Choice && ((Choice)Items[i]).Code == code)
                        SelectedIndex = i;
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
            Enabled = !readOnly;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!showing && key != null && item != null)
            {
                var choice = SelectedItem as Choice;
                key.SetValue(item, choice == null ? (object)null : choice.Code);
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnSelectedIndexChanged(e);
        }

        private sealed class Choice
        {
            public Choice(int code, string caption)
            {
                Code = code;
                Caption = caption;
            }

            public int Code { get; private set; }
            public string Caption { get; private set; }

            public override string ToString()
            {
                return Caption;
            }
        }
    }
}

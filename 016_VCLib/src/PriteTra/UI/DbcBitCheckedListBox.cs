using System;
using System.ComponentModel;
using System.Windows.Forms;
using DataObjects;

namespace PriteTra.UI
{
    /// <summary>
    /// A checked list bound to a number field of the form's record that holds bit flags: one line
    /// per flag of the field's metadata ("bit=caption;…", bit values 1, 2, 4 …); the checked
    /// lines make up the value.
    /// </summary>
    public class DbcBitCheckedListBox : CheckedListBox, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public DbcBitCheckedListBox()
        {
            CheckOnClick = true;
        }

        [Browsable(false)]
        public DataControlConnector Connector
        {
            get { return connector; }
        }

        [DefaultValue(null)]
        public string DataPath
        {
            get { return connector.DataPath; }
            set { connector.DataPath = value; }
        }

        private class Flag
        {
            public int Bit;
            public string Caption;

            public override string ToString()
            {
                return Caption;
            }
        }

        public virtual void ReadValue()
        {
            Items.Clear();
            FieldDefinition definition = connector.Definition;
            object stored = connector.GetValue();
            int value = stored == null ? 0 : Convert.ToInt32(stored);
            if (definition != null && definition.Values != null)
                foreach (string pair in definition.Values.Split(';'))
                {
                    int equals = pair.IndexOf('=');
                    int bit;
                    if (equals > 0 && int.TryParse(pair.Substring(0, equals).Trim(), out bit))
                        Items.Add(new Flag { Bit = bit, Caption = pair.Substring(equals + 1).Trim() }, (value & bit) != 0);
                }
            if (connector.IsBound)
                Enabled = !connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (!connector.IsBound || !Enabled || Items.Count == 0)
                return;
            int value = 0;
            foreach (object item in CheckedItems)
                value |= ((Flag)item).Bit;
            connector.SetValue(value);
        }
    }
}

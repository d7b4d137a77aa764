using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataObjects;
using EntityFactories;

namespace PriteTra.UI
{
    /// <summary>
    /// A drop-down list bound to a field of the form's record. A status column offers the codes
    /// of its metadata ("code=caption;…"), a link column the stored records of its target; an
    /// empty first line clears the field.
    /// </summary>
    public class DbcComboBoxTbl : ComboBox, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public DbcComboBoxTbl()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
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

        /// <summary>One line of the list: the value written into the field and its caption.</summary>
        public class Choice
        {
            public Choice(object value, string caption)
            {
                Value = value;
                Caption = caption;
            }

            public object Value { get; private set; }
            public string Caption { get; private set; }

            public override string ToString()
            {
                return Caption;
            }
        }

        /// <summary>Fills the list with the values the bound field can take.</summary>
        protected virtual void FillChoices()
        {
            Items.Clear();
            Items.Add(new Choice(null, string.Empty));
            FieldDefinition definition = connector.Definition;
            if (definition == null)
                return;
            if (definition.Kind == FieldKind.Link)
            {
                foreach (EntityRecord record in connector.GetChoices())
                    Items.Add(new Choice(record, record.GetDisplayText()));
            }
            else if (definition.Values != null)
            {
                foreach (string pair in definition.Values.Split(';'))
                {
                    int equals = pair.IndexOf('=');
                    int code;
                    if (equals > 0 && int.TryParse(pair.Substring(0, equals).Trim(), out code))
                        Items.Add(new Choice(code, pair.Substring(equals + 1).Trim()));
                }
            }
        }

        public virtual void ReadValue()
        {
            FillChoices();
            object value = connector.GetValue();
            SelectedIndex = 0;
            for (int i = 1; i < Items.Count; i++)
            {
                object choice = ((Choice)Items[i]).Value;
                if (choice is EntityRecord ? EntityRecord.AreEqual((EntityRecord)choice, value as EntityRecord) : Equals(choice, value))
                {
                    SelectedIndex = i;
                    break;
                }
            }
            if (value != null && SelectedIndex == 0 && !(value is EntityRecord))
            {
                FieldDefinition definition = connector.Definition;
                string caption = value is int && definition != null ? definition.GetValueCaption((int)value) : value.ToString();
                SelectedIndex = Items.Add(new Choice(value, caption));
            }
            if (connector.IsBound)
                Enabled = !connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            Choice choice = SelectedItem as Choice;
            if (connector.IsBound && Enabled)
                connector.SetValue(choice == null ? null : choice.Value);
        }
    }
}

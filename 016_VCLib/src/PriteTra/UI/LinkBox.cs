using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EntityFactories;

namespace PriteTra.UI
{
    /// <summary>
    /// A link box: shows the record a link field of the form's record points at and lets the
    /// user choose another one from the stored records of the link's target ("…" button) or
    /// clear it ("×" button).
    /// </summary>
    public class LinkBox : UserControl, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();
        private readonly TextBox textBox = new TextBox();
        private readonly Button chooseButton = new Button();
        private readonly Button clearButton = new Button();
        private EntityRecord value;
        private bool readOnly;

        public LinkBox()
        {
            textBox.ReadOnly = true;
            textBox.Dock = DockStyle.Fill;
            textBox.Name = "textBox";
            chooseButton.Text = "…";
            chooseButton.Name = "chooseButton";
            chooseButton.Dock = DockStyle.Right;
            chooseButton.Width = 24;
            chooseButton.Click += (sender, e) => Choose();
            clearButton.Text = "×";
            clearButton.Name = "clearButton";
            clearButton.Dock = DockStyle.Right;
            clearButton.Width = 24;
            clearButton.Click += (sender, e) => Value = null;
            Controls.Add(textBox);
            Controls.Add(clearButton);
            Controls.Add(chooseButton);
            Size = new Size(200, 21);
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

        /// <summary>The chosen record, or null.</summary>
        [Browsable(false)]
        public EntityRecord Value
        {
            get { return value; }
            set
            {
                bool changed = !EntityRecord.AreEqual(this.value, value);
                this.value = value;
                textBox.Text = value == null ? string.Empty : value.GetDisplayText();
                if (changed && ValueChanged != null)
                    ValueChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Raised when another record is chosen.</summary>
        public event EventHandler ValueChanged;

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                chooseButton.Enabled = clearButton.Enabled = !value;
            }
        }

        /// <summary>The data object whose records a box bound to no field offers (DataContext.Current: the server on a client).</summary>
        [DefaultValue(null)]
        public string DataName { get; set; }

        /// <summary>The records offered for choice; by default every stored record of the link's target (of DataName for a box bound to no field).</summary>
        protected virtual List<EntityRecord> GetChoices()
        {
            if (!connector.IsBound && DataName != null)
                return new DataQuery(DataName).Execute();
            return connector.GetChoices();
        }

        /// <summary>Shows the records that can be chosen; the chosen one becomes the value.</summary>
        public void Choose()
        {
            if (readOnly)
                return;
            using (var form = new Form())
            using (var list = new ListBox())
            using (var ok = new Button())
            {
                form.Text = connector.Definition != null ? connector.Definition.GetDisplayName() : Name;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new Size(360, 420);
                list.Dock = DockStyle.Fill;
                list.Name = "choices";
                ok.Text = "OK";
                ok.Name = "okButton";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                form.AcceptButton = ok;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                foreach (EntityRecord record in GetChoices())
                {
                    int index = list.Items.Add(new DbcComboBoxTbl.Choice(record, record.GetDisplayText()));
                    if (EntityRecord.AreEqual(record, value))
                        list.SelectedIndex = index;
                }
                list.DoubleClick += (sender, e) => form.DialogResult = DialogResult.OK;
                if (form.ShowDialog(FindForm()) == DialogResult.OK && list.SelectedItem != null)
                    Value = (EntityRecord)((DbcComboBoxTbl.Choice)list.SelectedItem).Value;
            }
        }

        public virtual void ReadValue()
        {
            Value = connector.GetValue() as EntityRecord;
            if (connector.IsBound)
                ReadOnly = connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (connector.IsBound && !readOnly)
                connector.SetValue(value);
        }
    }
}

using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using EntityFactories;

namespace CALDANIX.Client
{
    /// <summary>
    /// The operator's choice of what to open: a data object, one of its records, an optional
    /// path from that record (the reference) and whether it opens in a window of its own.
    /// </summary>
    internal class OperatorDialog : Form
    {
        private readonly ComboBox objects = new ComboBox();
        private readonly ListView records = new ListView();
        private readonly TextBox reference = new TextBox();
        private readonly CheckBox newWindow = new CheckBox();
        private readonly Button ok = new Button();
        private readonly Button cancel = new Button();

        public OperatorDialog()
        {
            Text = "Оператор";
            ClientSize = new Size(520, 400);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            objects.Name = "objects";
            objects.Dock = DockStyle.Top;
            objects.DropDownStyle = ComboBoxStyle.DropDownList;
            objects.Items.AddRange(DataSources.DataSourceProvider.GetInstance().GetDefinitions().Select(d => (object)d.Name).OrderBy(n => n).ToArray());
            objects.SelectedIndexChanged += (sender, e) => LoadRecords();
            records.Name = "records";
            records.Dock = DockStyle.Fill;
            records.View = View.Details;
            records.FullRowSelect = true;
            records.MultiSelect = false;
            records.HideSelection = false;
            records.Columns.Add("Запись", 480);
            records.DoubleClick += (sender, e) => { if (records.SelectedItems.Count > 0) DialogResult = DialogResult.OK; };
            reference.Name = "reference";
            reference.Dock = DockStyle.Bottom;
            newWindow.Name = "newWindow";
            newWindow.Text = "В новом окне";
            newWindow.Dock = DockStyle.Bottom;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
            cancel.Text = "Отмена";
            cancel.DialogResult = DialogResult.Cancel;
            ok.Text = "OK";
            ok.DialogResult = DialogResult.OK;
            ok.Enabled = false;
            records.SelectedIndexChanged += (sender, e) => ok.Enabled = records.SelectedItems.Count > 0;
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(records);
            Controls.Add(objects);
            Controls.Add(reference);
            Controls.Add(newWindow);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        private void LoadRecords()
        {
            records.Items.Clear();
            string name = objects.SelectedItem as string;
            if (name == null)
                return;
            foreach (EntityRecord record in new EntityQuery(name).Execute())
                records.Items.Add(new ListViewItem(record.GetCode() ?? Convert.ToString(record.PrimaryKey)) { Tag = record });
        }

        /// <summary>The record picked (null: none).</summary>
        public NodeInterop.AccountState GetSelectedAccount()
        {
            return records.SelectedItems.Count > 0 ? records.SelectedItems[0].Tag as NodeInterop.AccountState : null;
        }

        /// <summary>The path from the picked record to what is opened (empty: the record itself).</summary>
        public string GetReference()
        {
            return reference.Text.Trim();
        }

        public bool OpensInNewWindow()
        {
            return newWindow.Checked;
        }
    }
}

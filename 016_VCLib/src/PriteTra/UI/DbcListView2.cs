using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using EntityFactories;

namespace PriteTra.UI
{
    /// <summary>
    /// A list bound to a child set of the form's record (DataPath names the set): one row per
    /// child record, one column per column header, whose Tag holds the path of the shown value
    /// in the child record. A double-click opens the child record's form.
    /// </summary>
    public class DbcListView2 : ListView, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public DbcListView2()
        {
            View = View.Details;
            FullRowSelect = true;
            HideSelection = false;
            MultiSelect = false;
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

        /// <summary>The child record of the selected row, or null.</summary>
        [Browsable(false)]
        public EntityRecord SelectedRecord
        {
            get { return SelectedItems.Count == 0 ? null : SelectedItems[0].Tag as EntityRecord; }
        }

        /// <summary>Raised when a row is double-clicked, before its form opens; set Handled to keep it closed.</summary>
        public event EventHandler<HandledEventArgs> RecordActivated;

        public virtual void ReadValue()
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                var records = connector.GetValue() as IEnumerable;
                if (records == null)
                    return;
                foreach (object item in records)
                {
                    var record = item as EntityRecord;
                    if (record != null)
                        Items.Add(CreateItem(record));
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The child set is changed through the child records' own forms, so nothing is written back.</summary>
        public virtual void WriteValue()
        {
        }

        /// <summary>The row of a child record: the value at each column's path.</summary>
        protected virtual ListViewItem CreateItem(EntityRecord record)
        {
            var row = new ListViewItem { Tag = record };
            var cell = new DataControlConnector { Record = record };
            for (int i = 0; i < Columns.Count; i++)
            {
                cell.DataPath = Columns[i].Tag as string;
                object value = cell.DataPath == null ? (i == 0 ? record : null) : cell.GetValue();
                string text = value == null ? string.Empty : value is DateTime ? ((DateTime)value).ToString("dd.MM.yyyy") : value is EntityRecord ? ((EntityRecord)value).GetDisplayText() : value.ToString();
                if (i == 0)
                    row.Text = text;
                else
                    row.SubItems.Add(text);
            }
            return row;
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            EntityRecord record = SelectedRecord;
            if (record == null)
                return;
            var args = new HandledEventArgs();
            if (RecordActivated != null)
                RecordActivated(this, args);
            if (!args.Handled && VCLib.Client.VCLibDataForm.Edit(record, FindForm()) == DialogResult.OK)
                ReadValue();
        }
    }
}

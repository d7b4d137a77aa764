using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataObjects;
using EntityFactories;
using PriteTra.UI;

namespace FIES.Client
{
    /// <summary>
    /// An editable grid bound to a child set of the form's record (DataPath names the set): one
    /// row per child record; each column's DataPropertyName is the path of its value in the
    /// child record. Edited cells go into the child records, which are saved with their owner.
    /// </summary>
    public class DbcDataGridView : DataGridView, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();
        private bool reading;

        public DbcDataGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            AutoGenerateColumns = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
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

        public virtual void ReadValue()
        {
            reading = true;
            try
            {
                Rows.Clear();
                var records = connector.GetValue() as IEnumerable;
                if (records == null)
                    return;
                foreach (object item in records)
                {
                    var record = item as EntityRecord;
                    if (record == null)
                        continue;
                    int index = Rows.Add();
                    Rows[index].Tag = record;
                    var cell = new DataControlConnector { Record = record };
                    foreach (DataGridViewColumn column in Columns)
                    {
                        cell.DataPath = column.DataPropertyName;
                        Rows[index].Cells[column.Index].Value = cell.DataPath == null ? null : cell.GetValue();
                        Rows[index].Cells[column.Index].ReadOnly = cell.DataPath == null || cell.IsReadOnly;
                    }
                }
                ReadOnly = connector.IsReadOnly;
            }
            finally
            {
                reading = false;
            }
        }

        /// <summary>Edited cells are written into their child records as they are left, so nothing is left to write.</summary>
        public virtual void WriteValue()
        {
            EndEdit();
        }

        protected override void OnCellValueChanged(DataGridViewCellEventArgs e)
        {
            base.OnCellValueChanged(e);
            if (reading || e.RowIndex < 0 || e.ColumnIndex < 0)
                return;
            var record = Rows[e.RowIndex].Tag as EntityRecord;
            string path = Columns[e.ColumnIndex].DataPropertyName;
            if (record == null || string.IsNullOrEmpty(path))
                return;
            new DataControlConnector { Record = record, DataPath = path }.SetValue(Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
        }

        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
            e.ThrowException = false;
            base.OnDataError(false, e);
        }
    }
}

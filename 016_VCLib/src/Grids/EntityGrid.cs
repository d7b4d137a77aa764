using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Collections2;
using EntityFactories;
using GridColumns;
using NodeFlags;

namespace Grids
{
    /// <summary>
    /// A grid of the records of a child set (BindPath) of the record it is bound to: one row per
    /// record, one column per EditorColumn. What the user enters in a cell is written into the
    /// row's record (ValueChanged); new rows and deleting rows are allowed as SetAllowNew and
    /// SetAllowDelete say (a new row adds a record to the set, a deleted row removes it).
    /// </summary>
    public class EntityGrid : DataGrid, ControlItem, App.GridBinding.IBoundGrid
    {
        private readonly List<EditorColumn> columns = new List<EditorColumn>();
        private readonly List<EntityRecord> rows = new List<EntityRecord>();
        private ArgumentList path;
        private EntityRecord item;
        private DataTable table;
        private bool allowNew = true;
        private bool allowDelete = true;
        private bool filling;

        public event EventHandler ValueChanged;

        /// <summary>Kept for the designer: the grid shows the records of its path, so this names no list of its own.</summary>
        public new string DataMember { get; set; }

        public void BindPath(ArgumentList setPath)
        {
            path = setPath;
            RefreshState();
        }

        public void SetValidationResult(ArgumentList setPath)
        {
            BindPath(setPath);
        }

        /// <summary>The record of the row (null past the last row).</summary>
        public EntityRecord GetRowItem(int rowNumber)
        {
            return rowNumber >= 0 && rowNumber < rows.Count ? rows[rowNumber] : null;
        }

        public void SetAllowNew(bool allow)
        {
            allowNew = allow;
            RefreshState();
        }

        public void SetAllowAdd(bool allow)
        {
            SetAllowNew(allow);
        }

        public void SetAllowDelete(bool allow)
        {
            allowDelete = allow;
            RefreshState();
        }

        public void AddColumn(EditorColumn column)
        {
            columns.Add(column);
            RefreshState();
        }

        /// <summary>Fills the grid again from the records of the set.</summary>
        public void RefreshState()
        {
            filling = true;
            try
            {
                rows.Clear();
                table = new DataTable("Rows");
                for (int i = 0; i < columns.Count; i++)
                    table.Columns.Add("c" + i, typeof(object)).ReadOnly = columns[i].ReadOnly;
                var set = GetSet();
                if (set != null)
                {
                    foreach (EntityRecord record in set)
                    {
                        DataRow row = table.NewRow();
                        for (int i = 0; i < columns.Count; i++)
                            row[i] = columns[i].DisplayPath.GetValue(record) ?? DBNull.Value;
                        table.Rows.Add(row);
                        rows.Add(record);
                    }
                }
                table.AcceptChanges();
                table.ColumnChanged += OnCellChanged;
                table.RowDeleting += OnRowDeleting;
                table.TableNewRow += OnTableNewRow;
                var view = new DataView(table);
                view.AllowNew = allowNew && set != null && !ReadOnly;
                view.AllowDelete = allowDelete && !ReadOnly;
                TableStyles.Clear();
                var style = new DataGridTableStyle();
                style.MappingName = table.TableName;
                for (int i = 0; i < columns.Count; i++)
                {
                    if (!columns[i].Visible)
                        continue;
                    var column = new DataGridTextBoxColumn();
                    column.MappingName = "c" + i;
                    column.HeaderText = columns[i].Caption;
                    column.Width = columns[i].Width;
                    column.ReadOnly = columns[i].ReadOnly;
                    if (columns[i].Format != null)
                        column.Format = columns[i].Format;
                    style.GridColumnStyles.Add(column);
                }
                TableStyles.Add(style);
                SetDataBinding(view, string.Empty);
            }
            finally
            {
                filling = false;
            }
        }

        private PlanValueSmoSet GetSet()
        {
            return item == null || path == null ? null : path.GetValue(item) as PlanValueSmoSet;
        }

        private void OnTableNewRow(object sender, DataTableNewRowEventArgs e)
        {
            if (filling)
                return;
            var set = GetSet();
            if (set != null)
            {
                rows.Add(set.AddNew());
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private void OnCellChanged(object sender, DataColumnChangeEventArgs e)
        {
            if (filling)
                return;
            int index = table.Rows.IndexOf(e.Row);
            if (index < 0 || index >= rows.Count)
                return;
            EditorColumn column = columns[e.Column.Ordinal];
            column.ValuePath.SetValue(rows[index], e.ProposedValue is DBNull ? null : e.ProposedValue);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void OnRowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (filling)
                return;
            int index = table.Rows.IndexOf(e.Row);
            var set = GetSet();
            if (set == null || index < 0 || index >= rows.Count)
                return;
            set.Remove(rows[index]);
            rows.RemoveAt(index);
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        #region ControlItem

        public ArgumentValue GetBindingKey()
        {
            return path;
        }

        public void SetItem(EntityRecord record)
        {
            item = record;
            RefreshState();
        }

        public void RefreshView()
        {
            RefreshState();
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
            ReadOnly = readOnly;
            RefreshState();
        }

        #endregion
    }
}

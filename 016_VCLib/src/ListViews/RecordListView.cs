using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Collections2;
using EntityFactories;
using ListEvents;
using ListHandlers;
using NodeFlags;

namespace ListViews
{
    /// <summary>
    /// A list of the records of a child set (SetSource) of the record it is bound to: one row per
    /// record with the columns of Indexes, rows in alternating colours, grouped by a column when
    /// SetGroupField names one, only the records meeting the navigation condition and, with a
    /// filter state, only those of that state (their State column). Adding asks ItemAdding; the
    /// Delete key removes the selected record when deleting is allowed; the first and last links
    /// select the first and last row.
    /// </summary>
    public class RecordListView : ListView, Lists.IRecordList, ControlItem
    {
        private ArgumentList source;
        private EntityRecord item;
        private bool allowDelete = true;
        private bool allowEdit = true;
        private bool readOnly;
        private string emptyText;
        private NodeInterop.AccountState filterState;
        private string groupField;
        private App.Contexts.NavigationContext navigation;
        private Color alternateColor = SystemColors.Window;
        private ItemAddingEventHandler itemAdding;

        public event EventHandler ValueChanged;

        public IndexProvider Indexes { get; set; }

        public void SetSource(ArgumentList path)
        {
            source = path;
            RefreshState();
        }

        public void SetFirstLink(LinkLabel link)
        {
            link.LinkClicked += delegate { SelectRow(0); };
        }

        public void SetLastLink(LinkLabel link)
        {
            link.LinkClicked += delegate { SelectRow(Items.Count - 1); };
        }

        public void SetAllowDelete(bool allow)
        {
            allowDelete = allow;
        }

        public void SetAllowEdit(bool allow)
        {
            allowEdit = allow;
        }

        public void SetEmptyText(string text)
        {
            emptyText = text;
        }

        public void SetFilterState(NodeInterop.AccountState state)
        {
            filterState = state;
        }

        public void SetGroupField(string column)
        {
            groupField = column;
        }

        public void SetNavigation(App.Contexts.NavigationContext condition)
        {
            navigation = condition;
        }

        public void SetAlternateColor(Color color)
        {
            alternateColor = color;
        }

        public void AddItemAdding(ItemAddingEventHandler handler)
        {
            itemAdding += handler;
        }

        public void ClearItems()
        {
            Items.Clear();
            Groups.Clear();
        }

        /// <summary>Fills the rows again from the set of the bound record.</summary>
        public void RefreshState()
        {
            BeginUpdate();
            try
            {
                ClearItems();
                var set = item == null || source == null ? null : source.GetValue(item) as IEnumerable<EntityRecord>;
                if (set == null)
                    return;
                var groups = new Dictionary<string, ListViewGroup>();
                foreach (EntityRecord record in set)
                {
                    if (!Shows(record))
                        continue;
                    var row = new ListViewItem(CellText(record, 0));
                    for (int column = 1; column < Math.Max(Columns.Count, Indexes == null ? 0 : Indexes.Count); column++)
                        row.SubItems.Add(CellText(record, column));
                    row.Tag = record;
                    if (Items.Count % 2 == 1)
                        row.BackColor = alternateColor;
                    if (!string.IsNullOrEmpty(groupField) && record.GetFields().Contains(groupField))
                    {
                        string key = Text(record.GetFields()[groupField].Value);
                        ListViewGroup group;
                        if (!groups.TryGetValue(key, out group))
                        {
                            group = new ListViewGroup(key, key);
                            groups.Add(key, group);
                            Groups.Add(group);
                        }
                        row.Group = group;
                    }
                    Items.Add(row);
                }
                if (Items.Count == 0 && !string.IsNullOrEmpty(emptyText))
                    Items.Add(new ListViewItem(emptyText) { ForeColor = SystemColors.GrayText });
            }
            finally
            {
                EndUpdate();
            }
        }

        private bool Shows(EntityRecord record)
        {
            if (filterState != null && record.GetFields().Contains("State") && !EntityRecord.AreEqual(record.GetFields()["State"].Value as EntityRecord, filterState))
                return false;
            if (navigation != null)
            {
                var condition = navigation.ToOption() as PriteTra.Expression.Lexem;
                if (condition != null && !true.Equals(condition.Evaluate(record, null)))
                    return false;
            }
            return true;
        }

        private string CellText(EntityRecord record, int column)
        {
            if (Indexes == null || column >= Indexes.Count)
                return string.Empty;
            return Text(Indexes.GetPath(column).GetValue(record));
        }

        private static string Text(object value)
        {
            var record = value as EntityRecord;
            if (record != null)
                return record.GetDisplayText();
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }

        private void SelectRow(int index)
        {
            if (index < 0 || index >= Items.Count)
                return;
            SelectedItems.Clear();
            Items[index].Selected = true;
            Items[index].EnsureVisible();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Insert && !readOnly && allowEdit && itemAdding != null)
            {
                var args = new ItemAddingEventArgs();
                itemAdding(this, args);
                if (args.Handled)
                    ValueChanged?.Invoke(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.Delete && !readOnly && allowDelete && SelectedItems.Count > 0)
            {
                var record = SelectedItems[0].Tag as EntityRecord;
                var set = item == null || source == null ? null : source.GetValue(item) as PlanValueSmoSet;
                if (record != null && set != null && set.Remove(record))
                {
                    RefreshState();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        #region ControlItem

        public ArgumentValue GetBindingKey()
        {
            return source;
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

        public void SetReadOnly(bool value)
        {
            readOnly = value;
        }

        #endregion
    }
}

using System.Collections;
using System.Collections.Generic;

namespace FIES.Client
{
    partial class TreeListViewItem
    {
        /// <summary>The item one level up, or null for a top-level item.</summary>
        public TreeListViewItem ParentItem
        {
            get { return parentItem; }
        }

        private List<TreeListViewItem> Children
        {
            get { return _ListViewItems ?? (_ListViewItems = new List<TreeListViewItem>()); }
        }

        /// <summary>Adds a child item; it gets this item as its parent.</summary>
        public void Add(TreeListViewItem item)
        {
            if (item.parentItem != null && item.parentItem != this)
                item.parentItem.Remove(item);
            item.parentItem = this;
            Children.Add(item);
        }

        public void Clear()
        {
            foreach (TreeListViewItem item in Children)
                item.parentItem = null;
            Children.Clear();
        }

        public bool Contains(TreeListViewItem item)
        {
            return Children.Contains(item);
        }

        public void CopyTo(TreeListViewItem[] array, int arrayIndex)
        {
            Children.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return Children.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(TreeListViewItem item)
        {
            if (!Children.Remove(item))
                return false;
            item.parentItem = null;
            return true;
        }

        public IEnumerator<TreeListViewItem> GetEnumerator()
        {
            return Children.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

/*
 * A ListViewItem that is also an ICollection of child items, backed by a list, with a parent link
 * and a public Collapsed flag.
 */
using System.Collections.Generic;
using System.Collections;
using System.Diagnostics;

using System.Windows.Forms;


namespace FIES.Client
{
    public partial class TreeListViewItem : ListViewItem, ICollection<TreeListViewItem>, IEnumerable<TreeListViewItem>
    {
        public bool Collapsed;

        private List<TreeListViewItem> _ListViewItems;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private TreeListViewItem parentItem;
		
		
    }
}

// Stand-in for the DevExpress XtraTreeList control that the client names: a tree of nodes, the
// nearest Windows Forms piece being a TreeView, with the members the client calls.
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList
{
    /// <summary>A tree of nodes whose text comes from its columns.</summary>
    public class TreeList : TreeView
    {
        /// <summary>The columns of the tree, left to right.</summary>
        public Collection<TreeListColumn> Columns { get; } = new Collection<TreeListColumn>();
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list.</summary>
    public class TreeListColumn : ColumnHeader
    {
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list.</summary>
    public class TreeListNode : TreeNode
    {
    }
}

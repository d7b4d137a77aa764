using System.Collections.Generic;

namespace NodeModel
{
    /// <summary>
    /// The nodes of a budget tree that are edited together (BudgetNode.Store): at first the top
    /// node and the children loaded under it; an editor adds the nodes it makes and removes the
    /// ones it takes out, and checks them for unsaved changes.
    /// </summary>
    public class NodeStore
    {
        private readonly List<BudgetNode> nodes = new List<BudgetNode>();

        public NodeStore(BudgetNode top)
        {
            AddTree(top);
        }

        private void AddTree(BudgetNode node)
        {
            if (node == null || nodes.Contains(node))
                return;
            nodes.Add(node);
            if (!node.Children.IsLoaded)
                return;
            foreach (BudgetNode child in node.Children)
                AddTree(child);
        }

        /// <summary>The nodes of the store.</summary>
        public List<BudgetNode> Nodes()
        {
            return nodes;
        }
    }
}

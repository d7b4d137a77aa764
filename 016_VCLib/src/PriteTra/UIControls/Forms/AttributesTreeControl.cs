using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataObjects;
using DataSources;
using PriteTra.UI;

namespace PriteTra.UIControls.Forms
{
    /// <summary>
    /// A tree of the columns of a data object (DataObjectName; a link column opens the columns
    /// of its target), bound to a text field of the form's record that holds the checked column
    /// paths separated by ';'.
    /// </summary>
    public class AttributesTreeControl : TreeView, IDbcControl
    {
        private readonly DataControlConnector connector = new DataControlConnector();

        public AttributesTreeControl()
        {
            CheckBoxes = true;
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

        /// <summary>The data object whose columns are offered ("SCHEMA.TABLE").</summary>
        [DefaultValue(null)]
        public string DataObjectName { get; set; }

        /// <summary>Fills the tree with the columns of the data object, two link levels deep.</summary>
        private void Fill()
        {
            Nodes.Clear();
            if (DataObjectName == null)
                return;
            ObjectDefinition definition = DataSourceProvider.GetInstance().GetDefinition(DataObjectName);
            if (definition != null)
                AddColumns(Nodes, definition, null, 2);
        }

        private static void AddColumns(TreeNodeCollection nodes, ObjectDefinition definition, string prefix, int depth)
        {
            foreach (FieldDefinition field in definition.Fields)
            {
                if (field.Kind == FieldKind.Set || field.IsKey())
                    continue;
                string path = prefix == null ? field.Name : prefix + "." + field.Name;
                TreeNode node = nodes.Add(path, field.GetDisplayName());
                node.Tag = path;
                if (field.Kind == FieldKind.Link && depth > 0)
                {
                    ObjectDefinition target = DataSourceProvider.GetInstance().GetDefinition(field.Target);
                    if (target != null)
                        AddColumns(node.Nodes, target, path, depth - 1);
                }
            }
        }

        private static IEnumerable<TreeNode> All(TreeNodeCollection nodes)
        {
            foreach (TreeNode node in nodes)
            {
                yield return node;
                foreach (TreeNode child in All(node.Nodes))
                    yield return child;
            }
        }

        public virtual void ReadValue()
        {
            Fill();
            var checkedPaths = new HashSet<string>(Convert.ToString(connector.GetValue()).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries), StringComparer.OrdinalIgnoreCase);
            foreach (TreeNode node in All(Nodes))
                node.Checked = checkedPaths.Contains((string)node.Tag);
            if (connector.IsBound)
                Enabled = !connector.IsReadOnly;
        }

        public virtual void WriteValue()
        {
            if (!connector.IsBound || !Enabled || Nodes.Count == 0)
                return;
            var checkedPaths = new List<string>();
            foreach (TreeNode node in All(Nodes))
                if (node.Checked)
                    checkedPaths.Add((string)node.Tag);
            connector.SetValue(string.Join(";", checkedPaths));
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DataAccess;
using DataObjects;
using DataSources;
using DevExpress.XtraTreeList.Nodes;
using EntityFactories;

namespace FIES.Client.PlanForms
{
    // The tree of a plan period's section dependency settings (FIES.SECTION_DEPEND_SETTINGS): a
    // level a plan section (FIES.PLAN_SECTION by SectionLevel; its SectionAlias is the settings'
    // field), a node a record of the section's reference book, a path from the root one setting.
    // Search loads the period's settings (the server copies an earlier period's first); the new
    // nodes are stored and the deleted ones removed with Save, and the server then adds the upper
    // levels of the graph.
    partial class SectionsDependSettingsForm
    {
        /// <summary>The settings' field of each level (the section's alias).</summary>
        private readonly Dictionary<int, string> levelFields = new Dictionary<int, string>();
        /// <summary>The stored setting of a node whose path is one.</summary>
        private readonly Dictionary<TreeListNode, EntityRecord> nodeSettings = new Dictionary<TreeListNode, EntityRecord>();

        public SectionsDependSettingsForm()
        {
            deletedNodes = new List<TreeListNode>();
            _rootNode = new TreeListNode { Name = "root", Text = "Разделы" };
            InitializeComponent();
            tree.Nodes.Add(_rootNode);
            searchButton.Click += (sender, e) => LoadSettings();
            addOneButton.Click += (sender, e) => AddOne();
            addAllButton.Click += (sender, e) => AddAll(SelectedNode);
            addToLikeThisButton.Click += (sender, e) => AddToLikeThis();
            delButton.Click += (sender, e) => DeleteSelected();
            saveButton.Click += (sender, e) => SaveSettings();
        }

        /// <summary>The node chosen in the tree, else the root.</summary>
        private TreeListNode SelectedNode
        {
            get { return tree.SelectedNode as TreeListNode ?? _rootNode; }
        }

        private EntityRecord Period
        {
            get { return periodLinkBox.Value; }
        }

        private DataAccess.DataContext Context
        {
            get { return Period.GetContext(); }
        }

        /// <summary>Loads the levels and the period's settings into the tree.</summary>
        private void LoadSettings()
        {
            if (Period == null)
                return;
            new VCLib.Common.Process("EnsureActualDependecyGraph", Period).Run();
            ObjectDefinition settings = DataSourceProvider.GetInstance().FindDefinition("FIES.SECTION_DEPEND_SETTINGS");
            sections = new Dictionary<int, ObjectDefinition>();
            levelFields.Clear();
            foreach (EntityRecord section in Context.Select(new DataQuery("FIES.PLAN_SECTION")))
            {
                string alias = Convert.ToString(section.GetFields()["SectionAlias"].Value);
                FieldDefinition field = alias.Length == 0 ? null : settings.FindField(alias);
                if (field == null || field.Kind != FieldKind.Link || section.GetFields()["SectionLevel"].IsNull())
                    continue;
                int level = Convert.ToInt32(section.GetFields()["SectionLevel"].Value);
                sections[level] = DataSourceProvider.GetInstance().FindDefinition(field.Target);
                levelFields[level] = alias;
            }
            deletedNodes.Clear();
            nodeSettings.Clear();
            _rootNode.Nodes.Clear();
            var query = new DataQuery("FIES.SECTION_DEPEND_SETTINGS", new BinaryExpression(new Schema.FieldDescriptor("PlanPeriod"), new ItemReference(Period, null)));
            foreach (EntityRecord setting in Context.Select(query))
            {
                TreeListNode node = _rootNode;
                foreach (int level in levelFields.Keys.OrderBy(l => l))
                {
                    var value = setting.GetFields()[levelFields[level]].Value as EntityRecord;
                    if (value == null)
                        break;
                    node = Child(node, value);
                }
                if (node != _rootNode)
                    nodeSettings[node] = setting;
            }
            _rootNode.ExpandAll();
        }

        /// <summary>The node of the record under the parent, added when it is not there.</summary>
        private static TreeListNode Child(TreeListNode parent, EntityRecord value)
        {
            TreeListNode node = parent.Nodes.Cast<TreeListNode>().FirstOrDefault(n => EntityRecord.AreEqual((EntityRecord)n.Tag, value));
            if (node == null)
            {
                node = new TreeListNode { Text = value.GetDisplayText(), Tag = value };
                parent.Nodes.Add(node);
            }
            return node;
        }

        /// <summary>The records of the level under the node that it does not hold yet (none below the last level).</summary>
        private List<EntityRecord> Choices(TreeListNode parent)
        {
            List<int> levels = levelFields.Keys.OrderBy(l => l).ToList();
            int depth = Depth(parent);
            if (sections == null || depth >= levels.Count)
                return new List<EntityRecord>();
            return Context.Select(new DataQuery(sections[levels[depth]].Name)).Where(r => !parent.Nodes.Cast<TreeListNode>().Any(n => EntityRecord.AreEqual((EntityRecord)n.Tag, r))).ToList();
        }

        /// <summary>The number of nodes from the root to the node (the root: 0).</summary>
        private int Depth(System.Windows.Forms.TreeNode node)
        {
            int depth = 0;
            for (System.Windows.Forms.TreeNode n = node; n != _rootNode && n != null; n = n.Parent)
                depth++;
            return depth;
        }

        /// <summary>Adds one record of the next level, chosen by the user, under the chosen node.</summary>
        private void AddOne()
        {
            TreeListNode parent = SelectedNode;
            using (var form = new Form())
            using (var list = new ListBox())
            using (var ok = new Button())
            {
                form.Text = addOneButton.Text;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ClientSize = new System.Drawing.Size(360, 420);
                list.Dock = DockStyle.Fill;
                list.Name = "choices";
                ok.Text = "OK";
                ok.Name = "okButton";
                ok.Dock = DockStyle.Bottom;
                ok.DialogResult = DialogResult.OK;
                form.AcceptButton = ok;
                form.Controls.Add(list);
                form.Controls.Add(ok);
                foreach (EntityRecord record in Choices(parent))
                    list.Items.Add(new PriteTra.UI.DbcComboBoxTbl.Choice(record, record.GetDisplayText()));
                if (form.ShowDialog(this) == DialogResult.OK && list.SelectedItem != null)
                    Child(parent, (EntityRecord)((PriteTra.UI.DbcComboBoxTbl.Choice)list.SelectedItem).Value).EnsureVisible();
            }
        }

        /// <summary>Adds every record of the next level under the node.</summary>
        private void AddAll(TreeListNode parent)
        {
            foreach (EntityRecord record in Choices(parent))
                Child(parent, record);
            parent.Expand();
        }

        /// <summary>Gives each node of the chosen node's level the children the chosen node has.</summary>
        private void AddToLikeThis()
        {
            TreeListNode sample = SelectedNode;
            if (sample == _rootNode || sample.Parent == null)
                return;
            foreach (TreeListNode sibling in sample.Parent.Nodes.Cast<TreeListNode>().Where(n => n != sample))
                foreach (TreeListNode child in sample.Nodes)
                    Child(sibling, (EntityRecord)child.Tag);
        }

        /// <summary>Removes the chosen node with the nodes under it; their settings are deleted with Save.</summary>
        private void DeleteSelected()
        {
            TreeListNode node = SelectedNode;
            if (node == _rootNode)
                return;
            deletedNodes.Add(node);
            node.Remove();
        }

        /// <summary>Stores a setting for each new node, deletes those of the removed nodes, then has the server complete the graph.</summary>
        private void SaveSettings()
        {
            if (Period == null)
                return;
            foreach (TreeListNode node in deletedNodes)
                foreach (TreeListNode removed in Subtree(node))
                {
                    EntityRecord setting;
                    if (nodeSettings.TryGetValue(removed, out setting))
                        Context.Delete(setting);
                }
            foreach (TreeListNode node in Subtree(_rootNode).Where(n => n != _rootNode && n.Nodes.Count == 0 && !nodeSettings.ContainsKey(n)))
            {
                EntityRecord setting = Context.Create("FIES.SECTION_DEPEND_SETTINGS", true);
                setting.GetFields()["PlanPeriod"].SetValue(Period);
                var path = new List<TreeListNode>();
                for (System.Windows.Forms.TreeNode n = node; n != _rootNode; n = n.Parent)
                    path.Insert(0, (TreeListNode)n);
                List<int> levels = levelFields.Keys.OrderBy(l => l).ToList();
                for (int i = 0; i < path.Count; i++)
                    setting.GetFields()[levelFields[levels[i]]].SetValue(path[i].Tag);
                Context.Save(setting);
            }
            new VCLib.Common.Process("RecalculateSectionsDependSettings").Run();
            LoadSettings();
        }

        private static IEnumerable<TreeListNode> Subtree(TreeListNode node)
        {
            yield return node;
            foreach (TreeListNode child in node.Nodes)
                foreach (TreeListNode n in Subtree(child))
                    yield return n;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tree = new DevExpress.XtraTreeList.TreeList();
            this.Name1 = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.toolStrip1 = new ToolStrip();
            this.addOneButton = new ToolStripButton();
            this.addAllButton = new ToolStripButton();
            this.addToLikeThisButton = new ToolStripButton();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.delButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.saveButton = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.periodLinkBox = new PriteTra.UI.LinkBox();
            this.searchButton = new Button();
            var periodPanel = new FlowLayoutPanel();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Name1
            // 
            this.Name1.Name = "Name1";
            this.Name1.Text = "Раздел";
            // 
            // tree
            // 
            this.tree.Name = "tree";
            this.tree.Dock = DockStyle.Fill;
            this.tree.HideSelection = false;
            this.tree.Columns.Add(this.Name1);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Dock = DockStyle.Top;
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.addOneButton,
            this.addAllButton,
            this.addToLikeThisButton,
            this.toolStripSeparator1,
            this.delButton,
            this.toolStripSeparator2,
            this.saveButton,
            this.toolStripSeparator3});
            this.addOneButton.Name = "addOneButton";
            this.addOneButton.Text = "Добавить";
            this.addAllButton.Name = "addAllButton";
            this.addAllButton.Text = "Добавить все";
            this.addToLikeThisButton.Name = "addToLikeThisButton";
            this.addToLikeThisButton.Text = "Добавить к таким же";
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.delButton.Name = "delButton";
            this.delButton.Text = "Удалить";
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Сохранить";
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // periodLinkBox
            // 
            this.periodLinkBox.Name = "periodLinkBox";
            this.periodLinkBox.Size = new System.Drawing.Size(300, 23);
            this.periodLinkBox.DataName = "FIES.PLAN_PERIOD";
            // 
            // searchButton
            // 
            this.searchButton.Name = "searchButton";
            this.searchButton.Text = "Найти";
            this.searchButton.Width = 90;
            periodPanel.Name = "periodPanel";
            periodPanel.Dock = DockStyle.Top;
            periodPanel.Height = 32;
            periodPanel.Controls.Add(new Label { Name = "periodLabel", Text = "Период", AutoSize = true, Margin = new Padding(3, 8, 3, 3) });
            periodPanel.Controls.Add(this.periodLinkBox);
            periodPanel.Controls.Add(this.searchButton);
            // 
            // SectionsDependSettingsForm
            // 
            this.ClientSize = new System.Drawing.Size(600, 500);
            this.Controls.Add(this.tree);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(periodPanel);
            this.Name = "SectionsDependSettingsForm";
            this.Text = "Связь разделов";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}

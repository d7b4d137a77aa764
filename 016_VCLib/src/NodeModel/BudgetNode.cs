using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeInterop;
using NodeKinds;

namespace NodeModel
{
    /// <summary>
    /// A node of a budget tree: its owner node and child nodes, the account and item it stands
    /// for, its settings, its budget records (DataRecord), and the state of its row in a tree
    /// view (enabled, expanded, visible).
    /// </summary>
    [Serializable]
    public class BudgetNode : AccountState
    {
        public static BindingMode OwnerKey { get; } = new BindingMode("Owner");
        public static BindingMode ChildrenKey { get; } = new BindingMode("Children");
        public static BindingMode ChildNodesKey { get { return ChildrenKey; } }
        public static BindingMode AccountKey { get; } = new BindingMode("Account");
        public static BindingMode ItemNodeKey { get; } = new BindingMode("Item");
        public static BindingMode ItemsKey { get { return ItemNodeKey; } }
        public static BindingMode DetailKey { get; } = new BindingMode("Detail");
        public static BindingMode SettingsKey { get; } = new BindingMode("Settings");
        public static BindingMode RecordsKey { get; } = new BindingMode("Records");
        public static BindingMode RecordItemsKey { get { return RecordsKey; } }
        public static BindingMode EnabledField { get; } = new BindingMode("Enabled");
        public static BindingMode ExpandedField { get; } = new BindingMode("Expanded");
        public static BindingMode VisibleField { get; } = new BindingMode("Visible");
        public static BindingMode EntriesKey { get; } = new BindingMode("Entries");
        public static BindingMode CodeKey { get; } = new BindingMode("Code");
        public static BindingMode NameKey { get; } = new BindingMode("Name");
        public static BindingMode OrderKey { get; } = new BindingMode("Order");
        public static BindingMode TitleKey { get; } = new BindingMode("Title");
        /// <summary>The item the node was made from: its account.</summary>
        public static BindingMode SourceKey { get { return AccountKey; } }
        /// <summary>The parent of the node: its owner.</summary>
        public static BindingMode ParentKey { get { return OwnerKey; } }

        [NonSerialized]
        private NodeStore store;
        public static BindingMode AccountRef { get { return AccountKey; } }
        public static BindingMode OrderField { get { return OrderKey; } }
        /// <summary>Keys of a node's item: its record, amount, share, remark, entry, plan and total.</summary>
        public static BindingMode Record { get; } = new BindingMode("Record");
        public static BindingMode Amount { get; } = new BindingMode("Amount");
        public static BindingMode Share { get; } = new BindingMode("Share");
        public static BindingMode Remark { get; } = new BindingMode("Remark");
        public static BindingMode Entry { get; } = new BindingMode("Entry");
        public static BindingMode Plan { get; } = new BindingMode("Plan");
        public static BindingMode Total { get; } = new BindingMode("Total");
        public static BindingMode Period { get; } = new BindingMode("Period");


        /// <summary>The node that owns this one (null for a top node).</summary>
        public BudgetNode Owner
        {
            get { return (BudgetNode)GetFields()[OwnerKey.Column].Value; }
        }

        /// <summary>The parent of the node in the tree: its owner.</summary>
        public BudgetNode ParentNode
        {
            get { return Owner; }
        }

        /// <summary>Makes the node a node of the given owner.</summary>
        public void AttachTo(BudgetNode owner)
        {
            GetFields()[OwnerKey.Column].SetValue(owner);
        }

        /// <summary>The child nodes (a child set of BudgetNode).</summary>
        public PlanValueSmoSet Children
        {
            get { return (PlanValueSmoSet)GetFields()[ChildrenKey.Column]; }
        }

        public PlanValueSmoSet ChildNodes
        {
            get { return Children; }
        }

        /// <summary>The next node of the same owner, or null for the last one.</summary>
        public BudgetNode FNextItem
        {
            get
            {
                BudgetNode owner = Owner;
                if (owner == null || owner == this)
                    return null;
                var siblings = owner.Children.GetSmoList();
                int index = siblings.IndexOf(this);
                return index >= 0 && index + 1 < siblings.Count ? (BudgetNode)siblings[index + 1] : null;
            }
        }

        /// <summary>The account the node stands for.</summary>
        public ColumnKeys Account
        {
            get { return (ColumnKeys)GetFields()[AccountKey.Column].Value; }
            set { GetFields()[AccountKey.Column].SetValue(value); }
        }

        /// <summary>The item of the node: the shares its records are split by.</summary>
        public ItemNode Item
        {
            get { return (ItemNode)GetFields()[ItemNodeKey.Column].Value; }
        }

        /// <summary>The node's settings record (null until one is made).</summary>
        public AccountState Settings
        {
            get { return (AccountState)GetFields()[SettingsKey.Column].Value; }
            set { GetFields()[SettingsKey.Column].SetValue(value); }
        }

        /// <summary>The node's budget records (a child set of DataRecord).</summary>
        public PlanValueSmoSet Records
        {
            get { return (PlanValueSmoSet)GetFields()[RecordsKey.Column]; }
        }

        public PlanValueSmoSet GetRecords()
        {
            return Records;
        }

        public PlanValueSmoSet Values()
        {
            return Records;
        }

        /// <summary>The node's entries (a child set of BudgetNode).</summary>
        public PlanValueSmoSet GetEntries()
        {
            return (PlanValueSmoSet)GetFields()[EntriesKey.Column];
        }

        /// <summary>The child nodes (Children).</summary>
        public PlanValueSmoSet SubNodes
        {
            get { return Children; }
        }

        /// <summary>The node's items: its budget records (Records).</summary>
        public PlanValueSmoSet Items
        {
            get { return Records; }
        }

        /// <summary>The node that owns this one (Owner).</summary>
        public BudgetNode GetOwner()
        {
            return Owner;
        }

        /// <summary>The budget the node belongs to: the top node of its tree.</summary>
        public BudgetNode Budget
        {
            get
            {
                BudgetNode top = this;
                for (BudgetNode owner = Owner; owner != null && owner != top; owner = owner.Owner)
                    top = owner;
                return top;
            }
        }

        /// <summary>The value columns of the node's table (GetSchema).</summary>
        public BudgetSchema Schema
        {
            get { return GetSchema(); }
        }

        /// <summary>The lines of the node's layout (its schema's lines; null without a schema).</summary>
        public PlanValueSmoSet GetLines()
        {
            BudgetSchema schema = GetSchema();
            return schema == null ? null : schema.Layout.Lines;
        }

        public PlanValueSmoSet GetChildren()
        {
            return Children;
        }

        /// <summary>The value columns of the node's table: its account's template (null without account or template).</summary>
        public BudgetSchema GetSchema()
        {
            ColumnKeys account = Account;
            AccountTemplate template = account == null ? null : account.Template();
            return template == null ? null : new BudgetSchema(template);
        }

        /// <summary>Makes the node the node of the item: it stands for the item.</summary>
        public void LoadFrom(ColumnKeys item)
        {
            GetFields()[AccountKey.Column].SetValue(item);
        }

        /// <summary>What the node changed since it was read.</summary>
        public ChangeTracker State()
        {
            return new ChangeTracker(this);
        }

        /// <summary>The nodes edited together with the node: one store for its whole tree, kept by the top node.</summary>
        public NodeStore Store()
        {
            BudgetNode top = this;
            for (BudgetNode owner = Owner; owner != null && owner != top; owner = owner.Owner)
                top = owner;
            if (top.store == null)
                top.store = new NodeStore(top);
            return top.store;
        }

        /// <summary>The paths the node reads ahead when it is loaded (Load).</summary>
        public RecordLoader Loader
        {
            get { return new RecordLoader(this); }
        }

        /// <summary>Where the node sits in the tree.</summary>
        public NodeLevel Level
        {
            get { return new NodeLevel(this); }
        }

        /// <summary>The state of the node's row in a tree view.</summary>
        public NodeStatus Status
        {
            get { return new NodeStatus(this); }
        }

        /// <summary>What identifies the node in a view (its key).</summary>
        public NodeCriteria ItemCriteria
        {
            get { return new NodeCriteria(this); }
        }

        protected BudgetNode(string dataName) : base(dataName)
        {
        }

        protected BudgetNode(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected BudgetNode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>The depth of a node: 0 for a node without owner, one more than its owner's otherwise.</summary>
        public class NodeLevel
        {
            private readonly BudgetNode node;

            internal NodeLevel(BudgetNode node)
            {
                this.node = node;
            }

            public int Depth
            {
                get
                {
                    int depth = 0;
                    for (BudgetNode owner = node.Owner, current = node; owner != null && owner != current; current = owner, owner = owner.Owner)
                        depth++;
                    return depth;
                }
            }
        }

        /// <summary>The state of a node's row in a tree view: Expanded (2 open, 3 closed) is the node's Expanded column.</summary>
        public class NodeStatus
        {
            private readonly BudgetNode node;

            internal NodeStatus(BudgetNode node)
            {
                this.node = node;
            }

            public int Expanded
            {
                get
                {
                    object value = node.GetFields()[ExpandedField.Column].Value;
                    return value == null || value is DBNull ? 0 : Convert.ToInt32(value);
                }
                set { node.GetFields()[ExpandedField.Column].SetValue(value); }
            }
        }

        /// <summary>What identifies a node in a view: ID is the node's key.</summary>
        public class NodeCriteria
        {
            private readonly BudgetNode node;

            internal NodeCriteria(BudgetNode node)
            {
                this.node = node;
            }

            public Guid ID
            {
                get { return node.PrimaryKey is Guid ? (Guid)node.PrimaryKey : Guid.Empty; }
            }
        }
    }
}

/*
 * Fills a tree view from query results over ars(195). ReloadTree queries the top level and hands
 * the rows to AddNodes with a null parent state. BuildNodeItem builds a child query from a node
 * item's values. AddNodes turns each row into a TreeNode, records it in the
 * __n8263130b8b19b67289ad7019 map and tags it with an item. The map and the first root node's
 * children are shared state and must be cleared together, as ReloadTree does.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Collections2;
using NodeFlags;
using NodeInterop;
using NodeKinds;
using Protect_System;
using __n169681ce0c8b7b8cfcf74982;
using __n69706c4d9f396a73bc813f82;
using __nf6a90f306500c2d81f1eff46;
using a0f64621e7994b5ba29fdd7ca135a92e;
using be61c904f0a54754b5383a15a15be9f7;
using d301ecac0a054403a1332905c853c459;
using ClientQueries;
using fa92b4e955494b1eaffa953a370bdcb2;

namespace Navigation
{
    public class FolderTree : __n9fdadb79e76a7f7db50cde13.b48761b06c0344c592f452b906f04d24
    {
        public FolderTree()
        {
            InitializeComponent();
        }

        public FolderTree(string e, bool i) : base(e, i)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Base setup runs first, so hiding __n5f5792bc24b7ce36b7b52fb7 and removing the tree's
        /// context menu override whatever the base configured.
        /// </summary>
        public override void ConfigureView()
        {
            base.ConfigureView();
            __n5f5792bc24b7ce36b7b52fb7.Visible = false;
            __n816f51f81f1393202bc6a94d.ContextMenu = null;
        }

        public override bool __n1012f726afec70fd7e3c921d
        {
            get
            {
                return false;
            }
        }

        protected override BindingMode CreateNodeFilter()
        {
            return null;
        }

        public override ConfigElement CurrentItem
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// The first value always comes from the fixed string ars(195); only the second depends on
        /// the argument.
        /// </summary>
        protected override void SetBasePath(string e)
        {
            b17fa587c78d4c498a1a416b70f4e628 = AccountState.__n81dbff8dafe96f7261448e45(StringTable.ars(195));
            __nb36dd7ff7752e7d240e584bb = AccountState.__n81dbff8dafe96f7261448e45(e);
        }

        /// <summary>
        /// Items whose __n04eea6e772c21d1b7566c94f flag is set get no query and return null.
        /// AddNodes gives those same items no placeholder child.
        /// </summary>
        protected override b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88 BuildNodeItem(__na80873ac6a6f3430aeaa3ce5 e)
        {
            if (e.__n04eea6e772c21d1b7566c94f)
            {
                return null;
            }
            else
            {
                // fbf6f8be54524e408c913aefdef0c695 must hold a __n6bf80c065accf4ed9e29f2a5, or the
                // cast throws InvalidCastException.
                __n6bf80c065accf4ed9e29f2a5 eh = (__n6bf80c065accf4ed9e29f2a5)e.fbf6f8be54524e408c913aefdef0c695;
                FilterBuilder filter = new FilterBuilder();
                filter.__n5d2a31f0fb94555b07ffa482(new CommandBinding(__n6bf80c065accf4ed9e29f2a5.__n6013161ab97b54b294cd0d67,
                    new ValueHolder(string.Concat(eh.__n3b71b08f347e383e9f0dd9a6().__n678affe6658f3303bb672fad(), StringTable.ars(188))),
                    fa1af8b6f20846d5aa929c6f351af6c6.e51a1d249fc541e1be12b0b964a43cbc.Like));
                filter.__n5d2a31f0fb94555b07ffa482(new CommandBinding(__n6bf80c065accf4ed9e29f2a5.__neff56bfe4e0b4671f9ba96fd,
                    new ValueHolder(eh.__n4b79e8f0090fc202ee727c0a().fce0fc7a84a145a6bb9c721a53ff3e85()), true));
                // The query is built the same way as in ReloadTree. The difference is that both
                // filter values come from the item (a Like on the concatenation with ars(188) and
                // a value bound with true), not from ArgumentList placeholders.
                __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9 query = new __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9(StringTable.ars(195), filter);
                ((IParameterStore)query).__nd1eac3fd356f30649987e254(__n6bf80c065accf4ed9e29f2a5.__n021af7cfb51e6903ea01ad92);
                query.b8ead51481c4457f9ccdffa2de0ff8b2().__n9804968a9b762bb1de133ad8(__n6bf80c065accf4ed9e29f2a5.__n6013161ab97b54b294cd0d67);
                query.b8ead51481c4457f9ccdffa2de0ff8b2().__n9804968a9b762bb1de133ad8(__n6bf80c065accf4ed9e29f2a5.__n021af7cfb51e6903ea01ad92);
                return query.__n33472299f4688e726a36a1b4();
            }
        }

        /// <summary>
        /// The list's concrete type depends on e. With e null it must be the query result type and
        /// is read through cf1ee06bf69c4326931c6454770f5810; otherwise it must be a
        /// FieldCollection. A mismatch throws InvalidCastException.
        /// </summary>
        protected override void AddNodes(TreeNodeCollection tn, IList eh, AccountState e)
        {
            for (int i = 0; i < eh.Count; i++)
            {
                AccountState eu;
                if (e == null)
                {
                    eu = ((b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88)eh).cf1ee06bf69c4326931c6454770f5810(i);
                }
                else
                {
                    eu = ((FieldCollection)eh)[i];
                }

                TreeNode tn1 = new TreeNode(eu.e5e239cef35846c38142c7eadad1eeab(__n6bf80c065accf4ed9e29f2a5.__n021af7cfb51e6903ea01ad92));
                tn.Add(tn1);
                // Each node is recorded under its state's key as it is added. This is why
                // ReloadTree clears the map before rebuilding.
                __n8263130b8b19b67289ad7019.Add(eu.b09503e81b2c49fd8745e8975a5f44f6(), tn1);

                __na80873ac6a6f3430aeaa3ce5 i2 = f22bffc99c574f949e76cce8e8f09e9d(eu);
                tn1.Tag = i2;
                // If fd74645c0e424c4298e945bd2dc9a715() returns false, an unset flag becomes true
                // and the block below is skipped. If it returns true, the flag stays as it was.
                if (!i2.be7681f3187847ca8d7c4c9609a3872d)
                {
                    i2.be7681f3187847ca8d7c4c9609a3872d = !fd74645c0e424c4298e945bd2dc9a715();
                }
                if (fd74645c0e424c4298e945bd2dc9a715())
                {
                    // The empty-text child gives the node an expand marker before its real
                    // children are loaded. It is added only when neither flag is set.
                    if (!i2.be7681f3187847ca8d7c4c9609a3872d && !i2.__n04eea6e772c21d1b7566c94f)
                    {
                        tn1.Nodes.Add(new TreeNode(string.Empty));
                    }
                }
            }
        }

        /// <summary>
        /// The tree must already have a root node, because Nodes[0] throws
        /// ArgumentOutOfRangeException on an empty tree. Only that root's children are replaced.
        /// </summary>
        public override void ReloadTree()
        {
            __n8263130b8b19b67289ad7019.Clear();
            __n816f51f81f1393202bc6a94d.Nodes[0].Nodes.Clear();
            __ncbaec6e6a810aec8bad1d59b.__ne8007180d828cd52bff6c6c7 settings = new __ncbaec6e6a810aec8bad1d59b.__ne8007180d828cd52bff6c6c7();
            settings.a4911bfdf927448085c02caab30e2142 = true;
            ((IParameterStore)settings).__n7689b6a102e4890b722c9a05(StringTable.ars(195));
            FilterBuilder filter = new FilterBuilder();
            PlanRow pathField = __n6bf80c065accf4ed9e29f2a5.__neff56bfe4e0b4671f9ba96fd;
            ArgumentList pathArgument = new ArgumentList(__n6bf80c065accf4ed9e29f2a5.__neff56bfe4e0b4671f9ba96fd);
            pathArgument.__na9e6a58ae29f938a4a9b1101(1);
            filter.__n5d2a31f0fb94555b07ffa482(new CommandBinding(pathField, pathArgument, true));
            __n24a3b6a15df0591b82fddeb4.__n46c1ba324c96e77374372f3e function = new __n24a3b6a15df0591b82fddeb4.__n46c1ba324c96e77374372f3e();
            function.__nb94500c52c44124e984a366a(StringTable.ars(196));
            function.__n46df8a28c30c34a910924196().__ne902a2b5ab94bababddccc79(__n6bf80c065accf4ed9e29f2a5.__n6013161ab97b54b294cd0d67);
            function.__n46df8a28c30c34a910924196().__ne902a2b5ab94bababddccc79(new ValueHolder(StringTable.ars(188)));
            ArgumentList nameArgument = new ArgumentList(__n6bf80c065accf4ed9e29f2a5.__n6013161ab97b54b294cd0d67);
            nameArgument.__na9e6a58ae29f938a4a9b1101(1);
            // The second filter compares the name argument by Like against the ars(196) function,
            // which is applied to the __n6013161ab97b54b294cd0d67 field and ars(188).
            filter.__n5d2a31f0fb94555b07ffa482(new CommandBinding(nameArgument, function, fa1af8b6f20846d5aa929c6f351af6c6.e51a1d249fc541e1be12b0b964a43cbc.Like));
            ((IParameterStore)settings).__nec6aa602a2ddaa1c52623532 = filter;
            __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9 query = new __n93a7a099ca4245ab5a6b1737.__n7230b67a13a25505fedb80f9(StringTable.ars(195), settings);
            query.b8ead51481c4457f9ccdffa2de0ff8b2().__n9804968a9b762bb1de133ad8(__n6bf80c065accf4ed9e29f2a5.__n6013161ab97b54b294cd0d67);
            query.b8ead51481c4457f9ccdffa2de0ff8b2().__n9804968a9b762bb1de133ad8(__n6bf80c065accf4ed9e29f2a5.__n021af7cfb51e6903ea01ad92);
            ((IParameterStore)query).__nd1eac3fd356f30649987e254(__n6bf80c065accf4ed9e29f2a5.__n021af7cfb51e6903ea01ad92);
            b20ac3db5d2c49d49b672db1970a8c3c.__n6ab77de7871670a098605d88 result = query.__n33472299f4688e726a36a1b4();
            // A null parent state tells AddNodes to read rows from the query result type.
            AddNodes(__n816f51f81f1393202bc6a94d.Nodes[0].Nodes, result, null);
        }

        /// <summary>
        /// Sets the tree's line color, node tooltips and control name, with layout suspended and
        /// resumed without an immediate relayout.
        /// </summary>
        private void InitializeComponent()
        {
            __n5f5792bc24b7ce36b7b52fb7.SuspendLayout();
            SuspendLayout();
            __n816f51f81f1393202bc6a94d.LineColor = Color.Black;
            __n816f51f81f1393202bc6a94d.ShowNodeToolTips = true;
            Name = StringTable.ars(197);
            __n5f5792bc24b7ce36b7b52fb7.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}

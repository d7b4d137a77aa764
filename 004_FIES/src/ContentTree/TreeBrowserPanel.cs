/*
 * Hosts an HTML eligibility report inside a panel and turns two kinds of report links into expand
 * and collapse actions on the underlying node tree. On the first RefreshState a viewer is created,
 * a report file is generated from the root entity and its text is written into the viewer, with a
 * click handler attached to every link. A click on an "expandAll" or "hideAll" link updates the
 * row's "text" attribute and the node's Status.Expanded for that row and the rows that follow it,
 * marks the affected nodes for reload, and then calls RefreshContent. Rows are matched to nodes
 * through their "crId" Guid attribute and nested through their "level" attribute.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using App.Shortcuts;
using BudgetNode = NodeModel.BudgetNode;
using AccountState = NodeInterop.AccountState;
using ArgumentList = Collections2.ArgumentList;
using ArgumentValue = NodeFlags.ArgumentValue;
using BindingMode = NodeKinds.BindingMode;
using ContentResult = ContentServices.ContentResult;

namespace ContentTree
{
    public class TreeBrowserPanel : PageBinding
    {
        private List<PlanRow> pendingNodes;
        /// <summary>
        /// Cleared on the first RefreshState, so the viewer and report are built only once; later
        /// calls go straight to the base.
        /// </summary>
        private bool isFirstLoad;
        private IDisposable cleanupHandle;
        /// <summary>
        /// Picks the report template: true selects the compact file, false the full one.
        /// </summary>
        private bool expanded;

        public BudgetNode GetRootNode()
        {
            // Cast through object, so a mismatched entity type fails only at runtime with an
            // InvalidCastException.
            return (BudgetNode)(object)this.GetEntity();
        }

        public bool Expanded
        {
            get
            {
                return expanded;
            }
            set
            {
                expanded = value;
            }
        }

        public TreeBrowserPanel()
            : base()
        {
            pendingNodes = new List<PlanRow>();
            isFirstLoad = true;
            cleanupHandle = null;
            InitializeComponent();
        }

        protected override void ExecuteCompleting()
        {
            
        }

        public override void RefreshContent()
        {
            base.RefreshContent();
        }

        public override void RefreshState()
        {
            if (isFirstLoad)
            {
                isFirstLoad = false;
                HtmlViewer wb = new HtmlViewer();
                wb.Dock = DockStyle.Fill;
                this.Controls.Add(wb);

                string fileName = this.Expanded ? "Resultado_Elegibilidade_Compacta.htm"
                    : "Resultado_Elegibilidade.htm";
                ContentResult result = ContentApi.Instance.CreateReportFile(this.GetRootNode(), fileName, true, true, true);
                // Only the first file of the result is used, and it is decoded with the system
                // default encoding.
                string root = System.Text.Encoding.Default.GetString(result.GetFile(0).Content);

                this.SetText(wb, root);
            }
            base.RefreshState();
        }

        private void SetText(WebBrowser wb, string root)
        {
            wb.AllowNavigation = true;

            // A viewer with no document is first sent to about:blank and messages are pumped until
            // it is idle, so that Document exists before OpenNew.
            if (wb.Document == null)
            {
                wb.Navigate("about:blank");
                while (wb.IsBusy)
                    Application.DoEvents();

            }
            // Links are gathered only after the new text is written, so handlers go onto the links
            // of this report.
            wb.Document.OpenNew(true);
            wb.Document.Write(root);

            foreach (HtmlElement he in wb.Document.Links)
            {
                he.Click +=
                  new HtmlElementEventHandler(HyperLinkClick);
            }
            wb.Visible = true;
        }

        // Event triggered when user clicks a link in the HTML
        private void HyperLinkClick(object sender, HtmlElementEventArgs e)
        {
            HtmlElement target = (HtmlElement)sender;
            // Expects the link to sit three levels below the row element that carries "level" and
            // "crId".
            HtmlElement ele = target.Parent.Parent.Parent;

            string action = target.GetAttribute("name");

            bool isExpand = false;

            bool isExpandAll;

            // isExpand becomes true only for "expandAll"; isExpandAll is true for either
            // "expandAll" or "hideAll".
            isExpandAll = (isExpand = string.Compare(action, "expandAll") == 0) || string.Compare(action, "hideAll") == 0;

            // Any other link returns before ReturnValue is cleared, so it keeps its normal
            // navigation.
            if (!isExpandAll)
                return;

            ExpandSection(ele, isExpand);

            this.RefreshContent();
            
            e.ReturnValue = false; //prevents default operation of link navigation
        }

        private void HyperLinkExpandAll(HtmlElement ele, bool isExpand)
        {
            if (isExpand)
                ExpandAll(ele);
            else
                HideAll(ele);
        }

        private void Expand(HtmlElement ele, bool isExpand, bool isSearch = true)
        {
            int level = int.Parse(ele.GetAttribute("level"));
            string idStr = ele.GetAttribute("crId");
            BudgetNode cr = (BudgetNode)((AccountState)this.GetRootNode()).Repository.Select(508, Guid.Parse(idStr));
            // Status.Expanded is set to 2 when expanding and to 3 when collapsing.
            cr.Status.Expanded = isExpand ? 2 : 3;

            string text = isExpand ? "(−)" : "(+)";

            ele.SetAttribute("text", text);

            HtmlElement subEle = ele.NextSibling;

            if (subEle == null)
                return;

            int currLevel = int.Parse(subEle.GetAttribute("level"));

            // Walks the following siblings while they are level -1 rows, or deeper rows when
            // isSearch is true; e.g. from level 1 with siblings at levels 2, -1, 2, 1, the first
            // three are updated and the walk stops at level 1.
            bool loop = subEle != null && (currLevel == -1 || (isSearch && currLevel > level));
            while (loop)
            {
                subEle.SetAttribute("text", text);
                idStr = subEle.GetAttribute("crId");
                // Level -1 rows only get their text changed; no node is looked up for them.
                if (currLevel > -1)
                {
                    cr = (BudgetNode)((AccountState)this.GetRootNode()).Repository.Select(508, Guid.Parse(idStr));
                    cr.Status.Expanded = isExpand ? 2 : 3;
                }
                subEle = subEle.NextSibling;

                if (subEle == null)
                    return;

                currLevel = int.Parse(subEle.GetAttribute("level"));
                loop = currLevel == -1 || (isSearch && currLevel > level);
            }
        }

        private void ExpandSection(HtmlElement ele, bool isExpand)
        {
            // The clicked row and the rows below it are updated before the whole chain of
            // following nodes is expanded or hidden.
            Expand(ele, isExpand, true);
            HyperLinkExpandAll(ele, isExpand);
        }

        private void HideAll(HtmlElement ele)
        {
            string idStr = ele.GetAttribute("crId");
            BudgetNode cr = (BudgetNode)((AccountState)this.GetRootNode()).Repository.Select(508, Guid.Parse(idStr));
            ((AccountState)cr).Where.Add(new ArgumentList((BindingMode)BudgetNode.EnabledField));
            ((AccountState)cr).Where.Add(new ArgumentList((BindingMode)BudgetNode.ExpandedField));
            ((AccountState)cr).IsLoaded = false;

            // Follows the FNextItem chain from the clicked node; each node gets the same filter
            // entries and reload flag as the clicked one.
            for (BudgetNode child = cr.FNextItem; child != null; child = child.FNextItem)
            {
                ((AccountState)child).Where.Add(new ArgumentList((BindingMode)BudgetNode.EnabledField));
                ((AccountState)child).Where.Add(new ArgumentList((BindingMode)BudgetNode.ExpandedField));
                ((AccountState)child).IsLoaded = false;

                HtmlElement subEle = FindElement(ele, child);

                // With isSearch false, only the level -1 rows directly after the matched row are
                // updated.
                Expand(subEle, false, false);
                child.Status.Expanded = 3;
            }
        }

        private void ExpandAll(HtmlElement ele)
        {
            string idStr = ele.GetAttribute("crId");
            BudgetNode cr = (BudgetNode)((AccountState)this.GetRootNode()).Repository.Select(508, Guid.Parse(idStr));
            ((AccountState)cr).Where.Add(new ArgumentList(new ArgumentValue[] { BudgetNode.EnabledField, BudgetNode.ExpandedField }));
            ((AccountState)cr).Where.Add(new ArgumentList(new ArgumentValue[] { BudgetNode.EnabledField, BudgetNode.EnabledField }));
            ((AccountState)cr).Where.Add(new ArgumentList(new ArgumentValue[] { BudgetNode.EnabledField, BudgetNode.VisibleField, BudgetNode.ExpandedField }));
            ((AccountState)cr).IsLoaded = false;

            bool stop = false;
            BudgetNode child = cr.FNextItem;
            // The walk stops for good at the first node with any child whose Status.Expanded is
            // not 2, leaving that node and every node after it unchanged.
            while (child != null && !stop)
            {
                foreach (AccountState item in child.Children)
                {
                    BudgetNode node = (BudgetNode)item;
                    if (node.Status.Expanded != 2)
                    {
                        stop = true;
                        break;
                    }
                }

                if (stop)
                    break;

                child.Status.Expanded = 2;

                HtmlElement subEle = FindElement(ele, child);

                Expand(subEle, true, false);

                child = child.FNextItem;
                // The filter entries and reload flag for the next node are added only after moving
                // to it, and only when it exists.
                if (child == null)
                    return;

                ((AccountState)child).Where.Add(new ArgumentList((BindingMode)BudgetNode.ExpandedField));
                ((AccountState)child).Where.Add(new ArgumentList((BindingMode)BudgetNode.EnabledField));
                ((AccountState)child).Where.Add(new ArgumentList(new ArgumentValue[] { BudgetNode.VisibleField, BudgetNode.ExpandedField }));
                ((AccountState)child).IsLoaded = false;
            }
        }

        private HtmlElement FindElement(HtmlElement ele, BudgetNode node)
        {
            // Searches only the siblings of ele, and returns the first row whose "crId" equals the
            // node's ItemCriteria.ID, or null when none does.
            foreach (HtmlElement he in ele.Parent.Children)
            {
                string idString = he.GetAttribute("crId");
                // Rows with no "crId" are skipped so that Guid.Parse is not called on an empty
                // value.
                if (!String.IsNullOrEmpty(idString) && Guid.Parse(he.GetAttribute("crId")).Equals(node.ItemCriteria.ID))
                {
                    return he;
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            // The handle is released only on an explicit dispose and only when one was assigned.
            if (disposing && cleanupHandle != null)
            {
                cleanupHandle.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up layout: the panel is sized 695 by 470 with docking and size modes off, inside a
        /// BeginInit/EndInit pair on the error provider.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            this.SetDockMode(LayoutNamespace.DockMode.None);
            this.SetSizeMode(SizeNamespace.SizeMode.None);
            // 
            // TreeBrowserPanel
            // 
            this.Name = "EligibilityResultForm_win";
            this.Size = new System.Drawing.Size(695, 470);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);

        }

    }
}

/*
 * Edits an EntryDefinition through a fixed set of controls: a name text box, a document count
 * limited to 0–100, and a list of attachments with Add and Remove links. BindControls ties each
 * control to a field of the definition and registers it with the base page. When the list raises
 * AddItems, a multi-select chooser opens. If the entry already has attachments, the chooser leaves
 * out their documents. Each picked document becomes a new Attachment, then the list is reloaded
 * and the page is marked changed.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using App.Editing;
using App.Model;
using App.Shortcuts;
using Collections2;
using LayoutNamespace;
using NodeCollections;
using NodeInterop;
using SizeNamespace;

namespace App.Controls
{
    public class EntryListPanel : PageBinding
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label listLabel;
        private ItemListView itemList;
        private System.Windows.Forms.LinkLabel primaryLink;
        private System.Windows.Forms.LinkLabel secondaryLink;
        private System.Windows.Forms.Label headerLabel;
        private System.Windows.Forms.Label limitLabel;
        private NavigationTextBox limitBox;
        private ValueTextBox nameBox;

        /// <summary>
        /// The cast throws if the page is bound to an object that is not an EntryDefinition.
        /// </summary>
        private EntryDefinition Entry
        {
            get { return (EntryDefinition)GetObject(); }
        }

        public EntryListPanel():base()
        {
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // Managed components are released only on explicit disposal, not from the finalizer
            // path.
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listLabel = new System.Windows.Forms.Label();
            this.itemList = new ItemListView();
            this.primaryLink = new System.Windows.Forms.LinkLabel();
            this.secondaryLink = new System.Windows.Forms.LinkLabel();
            this.headerLabel = new System.Windows.Forms.Label();
            this.limitLabel = new System.Windows.Forms.Label();
            this.limitBox = new NavigationTextBox();
            this.nameBox = new ValueTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // listLabel
            // 
            this.listLabel.AutoSize = true;
            this.listLabel.Location = new System.Drawing.Point(12, 64);
            this.listLabel.Name = "label1";
            this.listLabel.Size = new System.Drawing.Size(112, 13);
            this.listLabel.TabIndex = 0;
            this.listLabel.Text = "Attachments :";
            // 
            // itemList
            // 
            this.itemList.AllowEdit = false;
            this.itemList.FullRowSelect = true;
            this.itemList.GridLines = true;
            this.itemList.HideSelection = false;
            this.itemList.ColumnKey = Protect_System.StringTable.ars(267);
            this.itemList.Location = new System.Drawing.Point(12, 82);
            this.itemList.Name = "listView1";
            this.itemList.Account = null;
            this.itemList.Size = new System.Drawing.Size(461, 120);
            ((IFilterable)this.itemList).FilterText = null;
            this.itemList.TabIndex = 1;
            this.itemList.UseCompatibleStateImageBehavior = false;
            this.itemList.View = System.Windows.Forms.View.Details;
            this.itemList.AddItems += new ItemEventHandler(this.itemList_AddItems);
            // 
            // primaryLink
            // 
            this.primaryLink.AutoSize = true;
            this.primaryLink.Location = new System.Drawing.Point(368, 64);
            this.primaryLink.Name = "linkLabel1";
            this.primaryLink.Size = new System.Drawing.Size(57, 13);
            this.primaryLink.TabIndex = 62;
            this.primaryLink.TabStop = true;
            this.primaryLink.Text = "Add";
            // 
            // secondaryLink
            // 
            this.secondaryLink.AutoSize = true;
            this.secondaryLink.Location = new System.Drawing.Point(424, 64);
            this.secondaryLink.Name = "linkLabel2";
            this.secondaryLink.Size = new System.Drawing.Size(50, 13);
            this.secondaryLink.TabIndex = 63;
            this.secondaryLink.TabStop = true;
            this.secondaryLink.Text = "Remove";
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.Location = new System.Drawing.Point(12, 10);
            this.headerLabel.Name = "label3";
            this.headerLabel.Size = new System.Drawing.Size(86, 13);
            this.headerLabel.TabIndex = 64;
            this.headerLabel.Text = "Ticket Type:";
            // 
            // limitLabel
            // 
            this.limitLabel.AutoSize = true;
            this.limitLabel.Location = new System.Drawing.Point(12, 37);
            this.limitLabel.Name = "label2";
            this.limitLabel.Size = new System.Drawing.Size(29, 13);
            this.limitLabel.TabIndex = 66;
            this.limitLabel.Text = "Document Count:";
            // 
            // limitBox
            // 
            this.limitBox.AllowNavigation = false;
            this.limitBox.Location = new System.Drawing.Point(104, 33);
            this.limitBox.Maximum = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.limitBox.Minimum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.limitBox.Name = "spinEdit1";
            this.limitBox.Size = new System.Drawing.Size(369, 20);
            this.limitBox.TabIndex = 67;
            // 
            // nameBox
            // 
            this.nameBox.Location = new System.Drawing.Point(104, 6);
            this.nameBox.Name = "textEdit1";
            this.nameBox.Size = new System.Drawing.Size(369, 20);
            this.nameBox.TabIndex = 68;
            // 
            // product_edit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.nameBox);
            this.Controls.Add(this.limitLabel);
            this.Controls.Add(this.limitBox);
            this.Controls.Add(this.headerLabel);
            this.Controls.Add(this.primaryLink);
            this.Controls.Add(this.secondaryLink);
            this.Controls.Add(this.listLabel);
            this.Controls.Add(this.itemList);
            this.SetDockMode(DockMode.None);
            this.SetSizeMode(SizeMode.None);
            this.Name = "product_edit";
            this.Size = new System.Drawing.Size(490, 219);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        protected override void BindControls()
        {
            this.nameBox.Bind(EntryDefinition.TEMPLGROUP);
            this.RegisterControl(this.nameBox);
            this.limitBox.Bind(EntryDefinition.DocCount);
            this.RegisterControl(this.limitBox);
            this.itemList.Bind(new ArgumentList(EntryDefinition.Attachments));
            this.itemList.AddLink = this.primaryLink;
            this.itemList.RemoveLink = this.secondaryLink;
            this.RegisterControl(this.itemList);
        }

        private void itemList_AddItems(object sender, ItemEventArgs e)
        {
            ChoiceItem choice = new ChoiceItem();

            choice.MultiSelect = true;
            ((IMenuCommandInfo)choice).Caption = "Select attachment(s)";

            // The chooser gets the current account as its argument.
            BindingResult result = new BindingResult();
            result.Add(new ArgumentList(AccountState.Current));

            // The filter is only built when attachments exist. For example, if documents with ids
            // 3 and 7 are attached, NotIn keeps both ids out of the chooser, so the same document
            // cannot be attached twice.
            if (
                this.Entry.AttachmentItems.Count > 0)
                choice.Filter =
                    new CommandBinding(Document.IdColumn,
                                       new ValueHolder(this.Entry.AttachmentItems.Cast<Attachment>()
                                                           .Select(x => x.Document.Key.Id).ToArray()),
                                       CompareOperator.NotIn, true);

            var documents = WindowManager.ShowChoice(choice, result).Cast<Document>().ToList();

            // A cancelled or empty selection leaves the entry, the list and the changed state
            // untouched.
            if (documents.Count == 0)
                return;

            documents.ForEach(delegate(Document d)
                {
                    Attachment a = this.Entry.AttachmentItems.AddNew() as Attachment;
                    a.SetDocument(d);
                });

            // The list is reloaded so the new attachments appear before the page is flagged as
            // changed.
            this.itemList.Reload();
            this.MarkChanged();
        }
    }
}

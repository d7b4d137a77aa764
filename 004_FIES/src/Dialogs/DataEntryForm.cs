/*
 * Builds a fixed-layout panel of seven input boxes with captions, whose names and captions come
 * from StringTable. BindControls gives each box its binding mode and registers it with the
 * PageBinding base. The captions are not registered.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using App.Shortcuts;
using Editors.Lookup;
using Protect_System;

namespace Dialogs
{
    public partial class DataEntryForm : PageBinding
    {
        // Methods

        public DataEntryForm()
        {
            this.components = null;
            this.InitializeComponent();
        }

        /// <summary>
        /// Each box has its mode set before it is registered. Adding a box means creating it in
        /// InitializeComponent and adding a matching pair of calls here.
        /// </summary>
        protected override void BindControls()
        {
            this.nameTextBox.SetBindingMode(NodeKinds.BindingMode.Name);
            this.RegisterControl((ControlItem) this.nameTextBox);
            this.userTextBox.SetBindingMode(NodeKinds.BindingMode.User);
            this.RegisterControl((ControlItem) this.userTextBox);
            this.portTextBox.SetBindingMode(NodeKinds.BindingMode.Port);
            this.RegisterControl((ControlItem) this.portTextBox);
            this.codeTextBox.SetBindingMode(NodeKinds.BindingMode.Code);
            this.RegisterControl((ControlItem) this.codeTextBox);
            this.secondTextBox.SetBindingMode(NodeKinds.BindingMode.Second);
            this.RegisterControl((ControlItem) this.secondTextBox);
            this.fileTextBox.SetBindingMode(NodeKinds.BindingMode.File);
            this.RegisterControl((ControlItem) this.fileTextBox);
            this.folderTextBox.SetBindingMode(NodeKinds.BindingMode.Folder);
            this.RegisterControl((ControlItem) this.folderTextBox);
        }

        /// <summary>
        /// The designer container is released only on explicit disposal. The base class then
        /// disposes everything else.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Tab order is name 0, user 1, port 2, second 3, code 4, file 5, folder 6. The error
        /// provider's BeginInit/EndInit bracket the whole layout setup.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(DataEntryForm));
            this.nameLabel = new Label();
            this.nameTextBox = new ValueTextBox();
            this.portTextBox = new ValueTextBox();
            this.portLabel = new Label();
            this.codeTextBox = new ValueTextBox();
            this.codeLabel = new Label();
            this.secondTextBox = new ValueTextBox();
            this.secondLabel = new Label();
            this.fileLabel = new Label();
            this.fileTextBox = new LookupBox();
            this.folderTextBox = new LookupBox();
            this.folderLabel = new Label();
            this.userTextBox = new ValueTextBox();
            this.userLabel = new Label();
            ((ISupportInitialize) this.errorProvider).BeginInit();
            base.SuspendLayout();
            this.nameLabel.AutoSize = true;
            this.nameLabel.Location = new Point(0x10, 0x10);
            this.nameLabel.Name = StringTable.ars(230);
            this.nameLabel.Size = new Size(0x53, 13);
            this.nameLabel.TabIndex = 0;
            this.nameLabel.Text = StringTable.ars(234);
            this.nameTextBox.Location = new Point(0x76, 13);
            this.nameTextBox.Name = StringTable.ars(235);
            this.nameTextBox.SetLinkedControl((ControlItem) null);
            this.nameTextBox.Size = new Size(0x150, 20);
            this.nameTextBox.TabIndex = 0;
            this.portTextBox.Location = new Point(0x135, 0x27);
            this.portTextBox.Name = StringTable.ars(236);
            this.portTextBox.SetLinkedControl((ControlItem) null);
            this.portTextBox.Size = new Size(0x91, 20);
            this.portTextBox.TabIndex = 2;
            this.portLabel.AutoSize = true;
            this.portLabel.Location = new Point(0x115, 0x2a);
            this.portLabel.Name = StringTable.ars(257);
            this.portLabel.Size = new Size(0x1a, 13);
            this.portLabel.TabIndex = 2;
            this.portLabel.Text = StringTable.ars(238);
            this.codeTextBox.Location = new Point(0x183, 0x41);
            this.codeTextBox.Name = StringTable.ars(1086);
            this.codeTextBox.SetLinkedControl((ControlItem) null);
            this.codeTextBox.Size = new Size(0x43, 20);
            this.codeTextBox.TabIndex = 4;
            this.codeLabel.AutoSize = true;
            this.codeLabel.Location = new Point(0x132, 0x44);
            this.codeLabel.Name = StringTable.ars(237);
            this.codeLabel.Size = new Size(60, 13);
            this.codeLabel.TabIndex = 4;
            this.codeLabel.Text = StringTable.ars(1087);
            this.secondTextBox.Location = new Point(0x76, 0x41);
            this.secondTextBox.Name = StringTable.ars(1082);
            this.secondTextBox.SetLinkedControl((ControlItem) null);
            this.secondTextBox.Size = new Size(0x43, 20);
            this.secondTextBox.TabIndex = 3;
            this.secondLabel.AutoSize = true;
            this.secondLabel.Location = new Point(0x10, 0x44);
            this.secondLabel.Name = StringTable.ars(240);
            this.secondLabel.Size = new Size(0x60, 13);
            this.secondLabel.TabIndex = 6;
            this.secondLabel.Text = StringTable.ars(1083);
            this.fileLabel.AutoSize = true;
            this.fileLabel.Location = new Point(0x10, 0x5e);
            this.fileLabel.Name = StringTable.ars(398);
            this.fileLabel.Size = new Size(0x25, 13);
            this.fileLabel.TabIndex = 8;
            this.fileLabel.Text = StringTable.ars(1070);
            this.fileTextBox.AllowDrop = true;
            this.fileTextBox.SetFormat(StringTable.ars(102));
            this.fileTextBox.Font = new Font(StringTable.ars(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.fileTextBox.Location = new Point(0x76, 0x5b);
            this.fileTextBox.Name = StringTable.ars(226);
            this.fileTextBox.Size = new Size(0x150, 20);
            this.fileTextBox.TabIndex = 5;
            this.folderTextBox.AllowDrop = true;
            this.folderTextBox.SetFormat(StringTable.ars(102));
            this.folderTextBox.Font = new Font(StringTable.ars(205), 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0xcc);
            this.folderTextBox.Location = new Point(0x76, 0x75);
            this.folderTextBox.Name = StringTable.ars(1088);
            this.folderTextBox.Size = new Size(0x150, 20);
            this.folderTextBox.TabIndex = 6;
            this.folderLabel.AutoSize = true;
            this.folderLabel.Location = new Point(0x10, 120);
            this.folderLabel.Name = StringTable.ars(438);
            this.folderLabel.Size = new Size(0x4c, 13);
            this.folderLabel.TabIndex = 10;
            this.folderLabel.Text = StringTable.ars(1089);
            this.userTextBox.Location = new Point(0x76, 0x27);
            this.userTextBox.Name = StringTable.ars(1072);
            this.userTextBox.SetLinkedControl((ControlItem) null);
            this.userTextBox.Size = new Size(0x91, 20);
            this.userTextBox.TabIndex = 1;
            this.userLabel.AutoSize = true;
            this.userLabel.Location = new Point(0x10, 0x2a);
            this.userLabel.Name = StringTable.ars(211);
            this.userLabel.Size = new Size(0x42, 13);
            this.userLabel.TabIndex = 13;
            this.userLabel.Text = StringTable.ars(1069);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.None;
            base.Controls.Add(this.userTextBox);
            base.Controls.Add(this.userLabel);
            base.Controls.Add(this.folderTextBox);
            base.Controls.Add(this.folderLabel);
            base.Controls.Add(this.fileTextBox);
            base.Controls.Add(this.fileLabel);
            base.Controls.Add(this.secondTextBox);
            base.Controls.Add(this.secondLabel);
            base.Controls.Add(this.codeTextBox);
            base.Controls.Add(this.codeLabel);
            base.Controls.Add(this.portTextBox);
            base.Controls.Add(this.portLabel);
            base.Controls.Add(this.nameTextBox);
            base.Controls.Add(this.nameLabel);
            base.Name = StringTable.ars(1090);
            base.Size = new Size(0x1da, 0x96);
            ((ISupportInitialize) this.errorProvider).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}

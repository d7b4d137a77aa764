using System;
using System.Windows.Forms;

namespace VCLib.Client
{
    /// <summary>
    /// A work window of a module that is not bound to one record (grids, settings): its
    /// ToolbarCommands are shown in a toolbar, its ContextCommands in the popup menu, its
    /// StatusString in the status bar. Each command runs its process (on the server).
    /// </summary>
    public class BaseForm : Form
    {
        private readonly ToolStrip toolbar = new ToolStrip();
        private readonly ContextMenuStrip contextMenu = new ContextMenuStrip();
        private readonly StatusStrip statusStrip = new StatusStrip();
        private readonly ToolStripStatusLabel statusLabel = new ToolStripStatusLabel();

        public BaseForm()
        {
            toolbar.Name = "toolbar";
            toolbar.GripStyle = ToolStripGripStyle.Hidden;
            toolbar.Visible = false;
            contextMenu.Name = "contextMenu";
            contextMenu.Opening += (sender, e) => e.Cancel = contextMenu.Items.Count == 0;
            statusStrip.Name = "statusStrip";
            statusStrip.Items.Add(statusLabel);
            statusStrip.Visible = false;
            Controls.Add(statusStrip);
            Controls.Add(toolbar);
            ContextMenuStrip = contextMenu;
        }

        /// <summary>The commands of the toolbar (none by default).</summary>
        public virtual CommonCommandList ToolbarCommands
        {
            get { return null; }
        }

        /// <summary>The commands of the popup menu (none by default).</summary>
        public virtual CommonCommandList ContextCommands
        {
            get { return null; }
        }

        /// <summary>The text of the status bar (none by default).</summary>
        public virtual string StatusString
        {
            get { return null; }
        }

        /// <summary>The key under which the window's settings are kept; null keeps none.</summary>
        public virtual string AutoSaveIdentefierInDB
        {
            get { return null; }
        }

        /// <summary>The description of the kept settings.</summary>
        public virtual string DescriptionForAutoSaveIdentefier
        {
            get { return null; }
        }

        /// <summary>Shows the commands and the status text again.</summary>
        public void RefreshCommands()
        {
            Fill(toolbar.Items, ToolbarCommands);
            toolbar.Visible = toolbar.Items.Count > 0;
            Fill(contextMenu.Items, ContextCommands);
            string status = StatusString;
            statusLabel.Text = status ?? string.Empty;
            statusStrip.Visible = !string.IsNullOrEmpty(status);
        }

        private void Fill(ToolStripItemCollection items, CommonCommandList commands)
        {
            items.Clear();
            if (commands == null)
                return;
            foreach (CommandItem command in commands)
            {
                CommandItem item = command;
                ToolStripItem button = items == toolbar.Items ? (ToolStripItem)new ToolStripButton(item.Name) : new ToolStripMenuItem(item.Name);
                button.Name = item.Name + "Command";
                button.Enabled = item.Process != null;
                button.Click += (sender, e) => RunCommand(item);
                items.Add(button);
            }
        }

        /// <summary>Runs the process of a command and shows the commands again.</summary>
        protected virtual void RunCommand(CommandItem command)
        {
            try
            {
                command.Process.Run();
            }
            catch (Exception e)
            {
                MessageBox.Show(this, e.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            RefreshCommands();
        }

        protected override void OnLoad(EventArgs e)
        {
            // The bars are docked before the form's own controls, so a control that fills the form
            // keeps clear of them.
            toolbar.SendToBack();
            statusStrip.SendToBack();
            base.OnLoad(e);
            RefreshCommands();
        }
    }
}

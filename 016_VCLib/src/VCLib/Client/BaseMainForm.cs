using System.Windows.Forms;

namespace VCLib.Client
{
    /// <summary>
    /// The client's main window: the menu that the modules fill (Menus) shown as its menu bar.
    /// A chosen entry gives its command to the modules; a window that a module answers with is
    /// shown.
    /// </summary>
    public class BaseMainForm : Form
    {
        private readonly MenuStrip menuStrip = new MenuStrip();

        public BaseMainForm()
        {
            menuStrip.Name = "menuStrip";
            MainMenuStrip = menuStrip;
            Controls.Add(menuStrip);
        }

        public ConfigElement Menus { get; } = new ConfigElement("Menus");

        /// <summary>Shows the groups and entries of Menus in the menu bar.</summary>
        public void ShowMenus()
        {
            menuStrip.Items.Clear();
            foreach (ConfigElement group in Menus.Groups)
                menuStrip.Items.Add(CreateItem(group));
        }

        private ToolStripMenuItem CreateItem(ConfigElement group)
        {
            var item = new ToolStripMenuItem(group.Caption) { Name = group.Name };
            foreach (ConfigElement child in group.Groups)
                item.DropDownItems.Add(CreateItem(child));
            foreach (MenuEntry entry in group)
            {
                var choice = entry as ChoiceItem;
                var menuItem = new ToolStripMenuItem(entry.Caption) { Visible = entry.Visible, Enabled = entry.IsActive };
                if (choice != null)
                {
                    menuItem.Name = choice.Name;
                    if (choice.IsDefault)
                        menuItem.Font = new System.Drawing.Font(menuItem.Font, System.Drawing.FontStyle.Bold);
                    if (choice.Command)
                        menuItem.Click += (sender, e) => Execute(new CommandEventArgs(choice.CommandName, choice));
                }
                item.DropDownItems.Add(menuItem);
            }
            return item;
        }

        /// <summary>Gives the command to the modules and shows the window they answer with.</summary>
        public void Execute(CommandEventArgs command)
        {
            bool answered = false;
            command.Observers += (sender, answer) => { answered = true; ShowWindow(answer.Context); };
            command.Execute();
            // An entry no module answers opens the work tray registered for it (CommandUIHandler).
            ICellInitializer tray = answered ? null : CommandUIHandler.CreateWorkTray(command.Context as ChoiceItem);
            if (tray != null)
            {
                ShowWindow(tray);
                tray.RestoreViewState();
            }
        }

        private void ShowWindow(object window)
        {
            Form form = window as Form;
            if (form == null && window is Control)
            {
                form = new Form { Text = ((Control)window).Text, ClientSize = ((Control)window).Size };
                ((Control)window).Dock = DockStyle.Fill;
                form.Controls.Add((Control)window);
            }
            if (form != null)
                form.Show(this);
        }
    }
}

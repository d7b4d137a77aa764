using System.Windows.Forms;

namespace Workspace
{
    /// <summary>What a client module is initialised into: the main window and its menu.</summary>
    public class WorkspaceContext
    {
        public WorkspaceContext(Form mainForm, ConfigElement menu)
        {
            MainForm = mainForm;
            Menu = menu;
        }

        public Form MainForm { get; private set; }

        public ConfigElement Menu { get; private set; }
    }
}

using System.Windows.Forms;

namespace VCLib.Client
{
    /// <summary>The main window's navigation pane: one tab a page.</summary>
    public class CustomNavigationPane : TabControl
    {
        public void AddPage(Control page)
        {
            var tab = new TabPage(page.Text) { Name = page.Name };
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            TabPages.Add(tab);
        }
    }
}

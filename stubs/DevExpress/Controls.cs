// Stand-in for the DevExpress WinForms controls (XtraGrid, XtraEditors, XtraBars) that the client
// uses: each one is the nearest Windows Forms control, with the members the client calls.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A page of a navigation pane: a panel that holds the page's controls.</summary>
    public class NavigationPage : Panel
    {
        public string Caption
        {
            get { return Text; }
            set { Text = value; }
        }
    }

    /// <summary>A pane of navigation pages, one shown at a time: a tab control with one tab a page.</summary>
    public class NavigationPane : TabControl
    {
        /// <summary>Adds a page as a tab of its own, filled by the page.</summary>
        public void AddPage(NavigationPage page)
        {
            var tab = new TabPage(page.Caption) { Name = page.Name };
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            TabPages.Add(tab);
        }
    }
}

namespace DevExpress.XtraBars.Docking2010
{
    /// <summary>A row of buttons.</summary>
    public class WindowsUIButtonPanel : FlowLayoutPanel
    {
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>Two panels side by side or one above the other.</summary>
    public class SplitContainerControl : SplitContainer
    {
    }

    /// <summary>A text box of several lines.</summary>
    public class MemoEdit : TextBox
    {
        public MemoEdit()
        {
            Multiline = true;
        }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The editor of a grid column that shows pictures.</summary>
    public class RepositoryItemPictureEdit
    {
    }
}

namespace DevExpress.XtraGrid
{
    /// <summary>A grid of rows: a list view whose columns are the view's columns.</summary>
    public partial class GridControl : ListView
    {
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a grid view.</summary>
    public partial class GridColumn : ColumnHeader
    {
    }
}

namespace DevExpress.XtraGrid.Views.WinExplorer
{
    /// <summary>The tile view of a grid.</summary>
    public class WinExplorerView
    {
    }
}

using System.Windows.Forms;

/// <summary>
/// A browser control that shows an HTML document the program writes (a report) and lets its
/// links be handled by the program.
/// </summary>
public class HtmlViewer : WebBrowser
{
    public HtmlViewer()
    {
        IsWebBrowserContextMenuEnabled = false;
        WebBrowserShortcutsEnabled = false;
        ScriptErrorsSuppressed = true;
    }
}

using System.Windows.Forms;

namespace VC.Common.ClientServer
{
    /// <summary>The running client: its main window, set by AppStarter.Startup.</summary>
    public static class App
    {
        public static Form MainForm { get; internal set; }
    }
}

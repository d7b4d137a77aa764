using System.Linq;
using System.Windows.Forms;

/// <summary>The client's main window.</summary>
public static class MainWindow
{
    /// <summary>The open main form (a VCLib.Client.BaseMainForm), else the first open form; null when none is open.</summary>
    public static Form Instance
    {
        get
        {
            Form main = Application.OpenForms.OfType<VCLib.Client.BaseMainForm>().FirstOrDefault();
            return main ?? (Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null);
        }
    }
}

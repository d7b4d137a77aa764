using System.Windows.Forms;

namespace App.Hosting
{
    /// <summary>
    /// A control that hosts an edit box (a lookup editor): the box the user types into.
    /// </summary>
    public interface IHostEditor
    {
        Control EditControl { get; }
    }
}

using System.Windows.Forms;

namespace App.Hosting
{
    /// <summary>
    /// A control that hosts an edit box (a lookup editor): the box the user types into.
    /// </summary>
    public interface IHostEditor
    {
        Control EditControl { get; }

        /// <summary>A container of the editor's box and button (a derived editor's designer suspends its layout while it builds).</summary>
        Control LayoutContainer { get; }

        /// <summary>A second container of the editor's parts (as above; an editor with one container gives it twice).</summary>
        Control SecondLayoutContainer { get; }
    }
}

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
        Control __n4bcd179041c0f200678fc9c5 { get; }

        /// <summary>A second container of the editor's parts (as above; an editor with one container gives it twice).</summary>
        Control a4ff46488b6f4559a04f36952673dcae { get; }
    }
}

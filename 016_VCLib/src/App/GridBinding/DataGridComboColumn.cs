using System.Windows.Forms;
using Collections2;
using NodeFlags;

namespace App.GridBinding
{
    /// <summary>
    /// A column of a bound grid that edits one value of each row's record with an editor control
    /// (a lookup for a reference, a number box for an amount): the key of the value, caption,
    /// width, whether it is read-only, and the editor.
    /// </summary>
    public class DataGridComboColumn : GridColumns.EditorColumn
    {
        public DataGridComboColumn(ArgumentValue key, string caption, int width, bool readOnly, Control editor)
            : base(key as ArgumentList ?? new ArgumentList(key), null, caption, width, readOnly, true, editor)
        {
        }
    }
}

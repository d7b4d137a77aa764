using System.Windows.Forms;
using Collections2;

namespace GridColumns
{
    /// <summary>
    /// A column of a record grid (Grids.EntityGrid): the path of the value it edits, the path of
    /// the value it shows, its caption and width, whether the user may change it, whether it is
    /// shown, and the editor control whose format the column takes (a date picker's custom format).
    /// </summary>
    public class EditorColumn
    {
        public EditorColumn(ArgumentList valuePath, ArgumentList displayPath, string caption, int width, bool readOnly, bool visible, Control editor)
        {
            ValuePath = valuePath;
            DisplayPath = displayPath ?? valuePath;
            Caption = caption;
            Width = width;
            ReadOnly = readOnly;
            Visible = visible;
            Editor = editor;
        }

        public ArgumentList ValuePath { get; private set; }
        public ArgumentList DisplayPath { get; private set; }
        public string Caption { get; private set; }
        public int Width { get; private set; }
        public bool ReadOnly { get; private set; }
        public bool Visible { get; private set; }
        public Control Editor { get; private set; }

        /// <summary>The display format of the column: the custom format of a date picker editor, else none.</summary>
        public string Format
        {
            get
            {
                var picker = Editor as DateTimePicker;
                return picker != null && picker.Format == DateTimePickerFormat.Custom ? picker.CustomFormat : null;
            }
        }
    }
}

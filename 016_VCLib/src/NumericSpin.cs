using System.Linq;
using System.Windows.Forms;

/// <summary>
/// A number box with up and down buttons whose text can be selected like a text box's
/// (SelectionStart, SelectionLength).
/// </summary>
public partial class NumericSpin : NumericUpDown
{
    private TextBox EditBox
    {
        get { return Controls.OfType<TextBox>().FirstOrDefault(); }
    }

    public int SelectionStart
    {
        get { return EditBox != null ? EditBox.SelectionStart : 0; }
        set
        {
            if (EditBox != null)
                EditBox.SelectionStart = value;
        }
    }

    public int SelectionLength
    {
        get { return EditBox != null ? EditBox.SelectionLength : 0; }
        set
        {
            if (EditBox != null)
                EditBox.SelectionLength = value;
        }
    }
}

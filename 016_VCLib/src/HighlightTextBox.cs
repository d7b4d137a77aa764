/// <summary>
/// The text box that App.Highlight.FocusColorControl colours while it has the focus.
/// </summary>
public class HighlightTextBox : System.Windows.Forms.TextBox
{
}

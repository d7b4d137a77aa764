/// <summary>
/// The text box that App.Highlight.FocusColorControl colours while it has the focus.
/// </summary>
public class __nc05ea513df761e0bebe3adbc : System.Windows.Forms.TextBox
{
}

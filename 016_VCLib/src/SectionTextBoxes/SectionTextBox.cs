namespace SectionTextBoxes
{
    /// <summary>
    /// The text box the section editors (Editors.Input.NavigableTextBox) build on.
    /// </summary>
    public class SectionTextBox : System.Windows.Forms.TextBox
    {
    }
}

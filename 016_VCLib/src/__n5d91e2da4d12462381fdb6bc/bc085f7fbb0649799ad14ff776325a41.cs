namespace __n5d91e2da4d12462381fdb6bc
{
    /// <summary>
    /// The text box the section editors (Editors.Input.NavigableTextBox) build on.
    /// </summary>
    public class bc085f7fbb0649799ad14ff776325a41 : System.Windows.Forms.TextBox
    {
    }
}

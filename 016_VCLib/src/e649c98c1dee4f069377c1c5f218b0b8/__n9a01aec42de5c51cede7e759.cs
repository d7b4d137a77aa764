namespace e649c98c1dee4f069377c1c5f218b0b8
{
    /// <summary>
    /// The masked text box the section editors (Editors.Masked.SelectOnFocusMaskedBox) build on.
    /// </summary>
    public class __n9a01aec42de5c51cede7e759 : System.Windows.Forms.MaskedTextBox
    {
    }
}

namespace SectionMaskedBoxes
{
    /// <summary>
    /// The masked text box the section editors (Editors.Masked.SelectOnFocusMaskedBox) build on.
    /// </summary>
    public class SectionMaskedTextBox : System.Windows.Forms.MaskedTextBox
    {
    }
}

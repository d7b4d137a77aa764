namespace App.CheckBoxes
{
    /// <summary>The check box of the bound record forms: a yes/no column of the form's record (Checks.OptionCheckBox).</summary>
    public class BoundCheckBox : Checks.OptionCheckBox
    {
    }
}

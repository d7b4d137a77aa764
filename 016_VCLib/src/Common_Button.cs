using System.Windows.Forms;

/// <summary>A small push button of an editor (the calendar button of a date box); it takes no focus.</summary>
public class Common_Button : Button
{
    public Common_Button()
    {
        SetStyle(ControlStyles.Selectable, false);
        TabStop = false;
    }
}

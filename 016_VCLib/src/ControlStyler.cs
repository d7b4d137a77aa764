using System.Drawing;
using System.Windows.Forms;

/// <summary>Gives an editor the look of its state: a read-only or unbound editor has the control colour, an editable one the window colour.</summary>
public class ControlStyler
{
    private readonly Controls_Mediator mediator;

    public ControlStyler(Controls_Mediator mediator)
    {
        this.mediator = mediator;
    }

    public void ApplyStyle(Control control)
    {
        bool readOnly = mediator.GetModel() == null || mediator.GetIsReadOnly();
        foreach (Control child in control.Controls)
            ApplyTo(child, readOnly);
    }

    private static void ApplyTo(Control control, bool readOnly)
    {
        if (control is TextBoxBase)
            control.BackColor = readOnly ? SystemColors.Control : SystemColors.Window;
        foreach (Control child in control.Controls)
            ApplyTo(child, readOnly);
    }
}

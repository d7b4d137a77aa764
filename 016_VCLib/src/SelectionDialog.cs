using System.Windows.Forms;

/// <summary>The window in which a browse panel picks records.</summary>
public static class SelectionDialog
{
    /// <summary>Closes the picking window holding the control with OK (the panel's selection is the pick).</summary>
    public static void Accept(Control control)
    {
        Form form = control.FindForm();
        if (form != null && form.Modal)
            form.DialogResult = DialogResult.OK;
    }
}

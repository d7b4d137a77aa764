using System.Drawing;
using System.Windows.Forms;

/// <summary>The hint of a bound text box: a greyed text shown while the box is empty and not focused.</summary>
public partial class ValueTextBox
{
    private const int WM_PAINT = 0x000F;
    private string hint;

    public void SetHint(string text)
    {
        hint = text;
        Invalidate();
    }

    protected override void WndProc(ref Message m)
    {
        base.WndProc(ref m);
        if (m.Msg == WM_PAINT && !string.IsNullOrEmpty(hint) && TextLength == 0 && !Focused)
        {
            using (Graphics graphics = CreateGraphics())
                TextRenderer.DrawText(graphics, hint, Font, ClientRectangle, SystemColors.GrayText, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }

    protected override void OnGotFocus(System.EventArgs e)
    {
        base.OnGotFocus(e);
        Invalidate();
    }

    protected override void OnLostFocus(System.EventArgs e)
    {
        base.OnLostFocus(e);
        Invalidate();
    }
}

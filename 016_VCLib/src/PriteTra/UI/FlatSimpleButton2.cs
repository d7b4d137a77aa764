using System.Windows.Forms;

namespace PriteTra.UI
{
    /// <summary>A flat button without a focus frame (the drop-down button of an edit box).</summary>
    public class FlatSimpleButton2 : Button
    {
        public FlatSimpleButton2()
        {
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            SetStyle(ControlStyles.Selectable, false);
            TabStop = false;
        }
    }
}

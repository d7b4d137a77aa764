// Stand-in for the DevExpress colour editor (XtraEditors.ColorEdit) that the client uses: the
// nearest Windows Forms control, a panel showing the colour that opens a colour dialog.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>A box that shows a colour; a click opens a colour dialog to choose another.</summary>
    public class ColorEdit : Panel
    {
        public ColorEdit()
        {
            BorderStyle = BorderStyle.FixedSingle;
            Cursor = Cursors.Hand;
        }

        /// <summary>The chosen colour.</summary>
        public Color Color
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            using (var dialog = new ColorDialog { Color = Color })
                if (dialog.ShowDialog(FindForm()) == DialogResult.OK)
                    Color = dialog.Color;
        }
    }
}

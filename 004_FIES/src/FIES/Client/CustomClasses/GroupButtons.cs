/*
 * Keeps the state of a group of DevExpress editor buttons: the look-and-feel, the background
 * colour and brush, the overall bounds, one rectangle per button, an optional checked rectangle, a
 * multi-select flag and a ButtonPressed event.
 */
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace FIES.Client.CustomClasses
{
    public class GroupButtons
    {
        private UserLookAndFeel _UserLAF;
        private SolidBrush bgBrush;
        private Color bgColor;
        public bool AllowMultiSelect { get; set; }
        private Rectangle bounds;
        private Dictionary<EditorButton, Rectangle> buttonRects;
        /// <summary>
        /// Nullable, so having no checked rectangle is distinct from an empty Rectangle.
        /// </summary>
        private Rectangle? checkedRect;
        public EditorButtonCollection Buttons { get; set; }

        /// <summary>
        /// Explicit null matches the default for an event field.
        /// </summary>
        public event ButtonPressedEventHandler ButtonPressed = null;
    }
}

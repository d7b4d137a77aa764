namespace App.Highlight
{
    using System;
    using System.Drawing;

    /// <summary>
    /// Represents a text box with focus backcolor style.
    /// </summary>
    public class FocusColorControl : System.Windows.Forms.TextBox
    {
        private System.Drawing.Color normalBackColor;
        private System.Drawing.Color focusBackColor;

        /// <summary>
        /// Gets the BackColor used to display the control when it has the focus. Note that changing this property does not change the BackColor.
        /// </summary>
        /// <returns>
        /// A Color that indicates the background color of the control when it has the focus.
        /// </returns>
        [System.Runtime.CompilerServices.SpecialName]
        public System.Drawing.Color GetFocusColor()
        {
            return focusBackColor;
        }
        
        /// <summary>
        /// Sets the BackColor used to display the control when it has the focus. Note that changing this property does not change the BackColor.
        /// </summary>
        /// <param name="e">
        /// A Color that indicates the background color of the control when it has the focus.
        /// </param>
        [System.Runtime.CompilerServices.SpecialName]
        public void SetFocusColor(System.Drawing.Color e)
        {
            // Takes effect at the next Enter, not while focused.
            focusBackColor = e;
        }

        /// <summary>
        /// Raises the Enter event.
        /// </summary>
        /// <param name="e">
        /// An System.EventArgs that contains the event arguments.
        /// </param>
        protected override void OnEnter(System.EventArgs e)
        {
            // The Enter event is raised before the highlight is applied, so a handler that changes
            // BackColor sets the color restored later.
            base.OnEnter(e);
            // Captured on every Enter, so Leave restores whatever background was current just
            // before focus. A BackColor set while the control is focused is lost on Leave.
            normalBackColor = this.BackColor;
            this.BackColor = focusBackColor;
        }
        protected override void OnLeave(System.EventArgs e)
        {
            base.OnLeave(e);
            this.BackColor = normalBackColor;
        }
        public FocusColorControl()
        {
            // Restored only if Leave comes before any Enter.
            normalBackColor = SystemColors.Window;
            focusBackColor = System.Drawing.Color.LightSteelBlue;
        }
    }
}

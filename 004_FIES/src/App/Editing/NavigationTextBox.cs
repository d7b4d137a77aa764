/*
 * Keeps a single flag that records whether the user has started editing. That flag decides whether
 * navigation keys act on the text or on the surrounding navigation. Typing, mouse clicks, Delete
 * and Backspace set the flag, and only the AllowNavigation setter can clear it. IsEditingKey
 * reports editing keys only while the control has focus. Turning AllowNavigation from false to
 * true collapses the selection and puts the caret at the end.
 */
using System;
using System.Windows.Forms;

namespace App.Editing
{
    public class NavigationTextBox : NumericSpin, INavigableControl
    {
        /// <summary>
        /// This flag is also exposed as AllowNavigation.
        /// </summary>
        private bool mvIsTextModified;

        public NavigationTextBox() : base()
        {
            MouseDown += new System.Windows.Forms.MouseEventHandler(HandleMouseDown);
            KeyDown += new System.Windows.Forms.KeyEventHandler(HandleKeyDown);
            KeyPress += new System.Windows.Forms.KeyPressEventHandler(HandleKeyPress);
        }

        #region Methods
        /// <summary>
        /// Among key-down events, only Delete and Backspace set the flag; Left and Right are listed
        /// but change nothing. Character keys are covered by KeyPress.
        /// </summary>
        private void HandleKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Left:
                    break;
                case Keys.Right:
                    break;
                case Keys.Delete:
                case Keys.Back:
                    mvIsTextModified = true;
                    break;
                default:
                    break;
            }
        }

        private void HandleKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            try
            {
                mvIsTextModified = true;
            }
            catch (Exception ex)
            {
                ErrorLog.LogError(ex);
            }
        }

        private void HandleMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            try
            {
                mvIsTextModified = true;
            }
            catch (Exception ex)
            {
                ErrorLog.LogError(ex);
            }
        }

        public int GetPreferredHeight()
        {
            return this.PreferredHeight;
        }

        public int GetLineHeight()
        {
            return this.PreferredHeight;
        }

        /// <summary>
        /// For example, with text "123", the caret at 3 and the flag set, Left returns true while
        /// Right returns false because the caret is already at the end. Delete is always true while
        /// the control has focus, and any key returns false without focus.
        /// </summary>
        public bool IsEditingKey(System.Windows.Forms.KeyEventArgs e)
        {
            if (Focused == true)
            {
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Home:
                    case System.Windows.Forms.Keys.End:
                        return mvIsTextModified;
                    case System.Windows.Forms.Keys.Left:
                        if (mvIsTextModified == true && (SelectionLength != 0 || SelectionStart != 0))
                            return true;
                        else
                            return false;
                    case System.Windows.Forms.Keys.Right:
                        if (mvIsTextModified == true && (SelectionLength != 0 || SelectionStart != Text.Length))
                            return true;
                        else
                            return false;
                    case System.Windows.Forms.Keys.Delete:
                        return true;
                    case Keys.Up:
                        break;
                    default:
                        break;
                }
            }

            return false;
        }
            
        /// <summary>
        /// Does nothing and leaves the editing flag as it is.
        /// </summary>
        public void Reset()
        {
        }
        #endregion

        #region Properties

        public bool AllowNavigation
        {
            get
            {
                return mvIsTextModified;
            }
            set
            {
                // Only a change from false to true moves the caret; with text "45" it goes to
                // position 2 with nothing selected.
                if (mvIsTextModified == false && value == true)
                {
                    this.SelectionLength = 0;
                    this.SelectionStart = Text.Length;
                }

                mvIsTextModified = value;
            }
        }
        #endregion
    }
}

// Stand-in for the DevExpress XtraEditors pieces the client names (editors, grid-column editors,
// editor buttons, look and feel): each one is the nearest Windows Forms piece, with the members
// the client calls.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>The message box of the editors: the Windows Forms message box.</summary>
    public static class XtraMessageBox
    {
    }

    /// <summary>An editor control: the base of the text, button and check editors.</summary>
    public class BaseEdit : Control
    {
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>A button shown inside a button editor.</summary>
    public partial class EditorButton
    {
        /// <summary>The text on the button.</summary>
        public string Caption { get; set; }

        /// <summary>A value the code keeps with the button.</summary>
        public object Tag { get; set; }
    }

    /// <summary>The buttons of a button editor, left to right.</summary>
    public partial class EditorButtonCollection : Collection<EditorButton>
    {
    }

    /// <summary>Handles a press of an editor button.</summary>
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>The editor button that was pressed.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        public EditorButton Button { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The settings of an editor that a grid column uses for its cells.</summary>
    public partial class RepositoryItem : Component
    {
    }

    /// <summary>A text editor of grid cells.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
    }

    /// <summary>A text editor of grid cells with buttons beside the text.</summary>
    public partial class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        /// <summary>The buttons beside the text.</summary>
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();

        /// <summary>Raised when one of the buttons is pressed.</summary>
        public event ButtonPressedEventHandler ButtonPressed;

        /// <summary>Raises ButtonPressed for the given button.</summary>
        public void PerformClick(EditorButton button)
        {
            ButtonPressed?.Invoke(this, new ButtonPressedEventArgs(button));
        }
    }

    /// <summary>A text editor of grid cells that opens a memo (several lines) in a drop-down.</summary>
    public class RepositoryItemMemoExEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>A rich-text editor of grid cells.</summary>
    public class RepositoryItemRichTextEdit : RepositoryItem
    {
    }

    /// <summary>A number editor of grid cells that opens a calculator.</summary>
    public class RepositoryItemCalcEdit : RepositoryItemButtonEdit
    {
    }

    /// <summary>A check box editor of grid cells.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
    }
}

namespace DevExpress.LookAndFeel
{
    /// <summary>The look (style and colours) that a control paints with.</summary>
    public class UserLookAndFeel
    {
    }
}

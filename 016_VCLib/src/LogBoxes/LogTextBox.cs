using System;
using System.Windows.Forms;
using EntityFactories;
using NodeFlags;

namespace LogBoxes
{
    /// <summary>
    /// A panel with a multi-line text box bound to a text column (a form, a log): the panel
    /// scrolls, the box can wrap its lines and shows a hint while empty.
    /// </summary>
    public class LogTextBox : Panel, TextEditing.ITextEditor, Wrapping.IWordWrap, ControlItem
    {
        private readonly ValueTextBox box = new ValueTextBox();

        public LogTextBox()
        {
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Both;
            box.WordWrap = false;
            box.Dock = DockStyle.Fill;
            box.ValueChanged += delegate { ValueChanged?.Invoke(this, EventArgs.Empty); };
            Controls.Add(box);
        }

        public event EventHandler ValueChanged;

        public void Bind(ArgumentValue key)
        {
            box.Bind(key);
        }

        public void SetEnabled(bool enabled)
        {
            box.Enabled = enabled;
        }

        public void SetPlaceholder(string text)
        {
            box.SetHint(text);
        }

        public void SetWordWrap(bool wrap)
        {
            box.WordWrap = wrap;
        }

        public ArgumentValue GetBindingKey()
        {
            return box.GetBindingKey();
        }

        public void SetItem(EntityRecord item)
        {
            box.SetItem(item);
        }

        public void RefreshView()
        {
            box.RefreshView();
        }

        public bool IsValid()
        {
            return box.IsValid();
        }

        public string GetErrorText()
        {
            return box.GetErrorText();
        }

        public void SetReadOnly(bool readOnly)
        {
            box.SetReadOnly(readOnly);
        }
    }
}

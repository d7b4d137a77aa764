using System.Windows.Forms;
using Editors.Lookup;

namespace Dialogs
{
    partial class DataEntryForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label nameLabel;
        private ValueTextBox nameTextBox;
        private ValueTextBox portTextBox;
        private Label portLabel;
        private ValueTextBox codeTextBox;
        private Label codeLabel;
        private ValueTextBox secondTextBox;
        private Label secondLabel;
        private Label fileLabel;
        private LookupBox fileTextBox;
        private LookupBox folderTextBox;
        private Label folderLabel;
        private ValueTextBox userTextBox;
        private Label userLabel;
    }
}

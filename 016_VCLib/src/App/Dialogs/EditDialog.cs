using System;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using EntityFactories;

namespace App.Dialogs
{
    /// <summary>
    /// Opens a record in its editor (a bound panel or another bound control) in a dialog with OK
    /// and Cancel; the record is edited as the copy an editing session holds.
    /// </summary>
    public static class EditDialog
    {
        /// <summary>
        /// Shows the record's copy from the session in an editor of the given type; gives the
        /// edited copy when the user confirms, null otherwise (or when there is no editor).
        /// </summary>
        public static object Show(EntityRecord record, Type editorType, string caption, DataContext session)
        {
            if (record == null || editorType == null)
                return null;
            EntityRecord copy = record.IsNew || session == null ? record : session.Find(record.GetDataName(), record.PrimaryKey);
            if (copy == null)
                return null;
            var editor = Activator.CreateInstance(editorType) as Control;
            if (editor == null)
                throw new ArgumentException("Not an editor control: " + editorType, "editorType");
            var bound = editor as ControlItem;
            if (bound != null)
                bound.SetItem(copy);
            using (var form = new Form())
            {
                form.Text = caption ?? editor.Text;
                form.StartPosition = FormStartPosition.CenterParent;
                form.ShowInTaskbar = false;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, AutoSize = true };
                var cancel = new Button { Text = "Отмена", DialogResult = DialogResult.Cancel };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
                buttons.Controls.Add(cancel);
                buttons.Controls.Add(ok);
                editor.Dock = DockStyle.Fill;
                form.ClientSize = new Size(Math.Max(editor.Width, 300), editor.Height + 40);
                form.Controls.Add(editor);
                form.Controls.Add(buttons);
                form.AcceptButton = ok;
                form.CancelButton = cancel;
                form.FormClosing += (sender, e) =>
                {
                    if (form.DialogResult == DialogResult.OK && bound != null && !bound.IsValid())
                        e.Cancel = true;
                };
                return form.ShowDialog(Form.ActiveForm) == DialogResult.OK ? copy : null;
            }
        }
    }
}

using System.Drawing;
using System.Windows.Forms;
using DataObjects;
using EntityFactories;
using Fields;

namespace App.Bindings
{
    /// <summary>
    /// A plain record window: one row per field of the record it is given (text fields can be
    /// edited), and a button that saves the record through its data context (on the client: the
    /// server), after its rules.
    /// </summary>
    public class RecordFieldsPanel : BindingBase
    {
        private readonly TableLayoutPanel table = new TableLayoutPanel();
        private readonly Button save = new Button();

        public RecordFieldsPanel()
        {
            table.Name = "table";
            table.Dock = DockStyle.Fill;
            table.AutoScroll = true;
            table.ColumnCount = 2;
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 180));
            table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            save.Name = "save";
            save.Text = "Сохранить";
            save.Dock = DockStyle.Bottom;
            save.Click += (sender, e) => SaveChanges();
            Controls.Add(table);
            Controls.Add(save);
            Size = new Size(480, 360);
        }

        /// <summary>Shows the fields of the record set (SetEntity).</summary>
        public override void RefreshState()
        {
            base.RefreshState();
            table.SuspendLayout();
            table.Controls.Clear();
            table.RowCount = 0;
            EntityRecord record = GetEntity();
            if (record != null)
            {
                foreach (DataField field in record.GetFields())
                {
                    if (field.IsHidden())
                        continue;
                    DataField bound = field;
                    var box = new TextBox { Name = field.Name, Dock = DockStyle.Fill, Text = System.Convert.ToString(field.Value) };
                    box.ReadOnly = IsReadOnly() || field.IsLocked || field.Definition.Kind != FieldKind.Text;
                    box.TextChanged += (sender, e) =>
                    {
                        bound.SetValue(box.Text);
                        MarkChanged();
                    };
                    table.Controls.Add(new Label { Text = field.Name, AutoSize = true, Anchor = AnchorStyles.Left }, 0, table.RowCount);
                    table.Controls.Add(box, 1, table.RowCount);
                    table.RowCount++;
                }
            }
            table.ResumeLayout();
        }
    }
}

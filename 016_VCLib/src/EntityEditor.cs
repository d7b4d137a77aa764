using System.Drawing;
using System.Windows.Forms;
using DataObjects;
using EntityFactories;
using NodeKinds;

/// <summary>
/// A window that edits any record: one bound text box per column the user sees (a child set is
/// left out), with OK and Cancel. Edit shows it as a dialog and gives back the record when the
/// user confirmed (null when cancelled); Open shows it beside the program.
/// </summary>
public class EntityEditor : Form
{
    private readonly EntityRecord record;

    private EntityEditor(EntityRecord record, bool allowEdit, string caption)
    {
        this.record = record;
        Text = string.IsNullOrEmpty(caption) ? record.GetDisplayText() : caption;
        StartPosition = FormStartPosition.CenterParent;
        MinimizeBox = false;
        MaximizeBox = false;
        ShowInTaskbar = false;
        Size = new Size(460, 360);

        var grid = new TableLayoutPanel();
        grid.Dock = DockStyle.Fill;
        grid.AutoScroll = true;
        grid.ColumnCount = 2;
        grid.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 150f));
        grid.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f));
        foreach (Fields.DataField field in record.GetFields())
        {
            FieldDefinition definition = field.Definition;
            if (definition.Kind == FieldKind.Set || definition.IsHidden() || definition.IsKey())
                continue;
            var label = new Label();
            label.Text = definition.GetDisplayName();
            label.AutoSize = true;
            label.Anchor = AnchorStyles.Left;
            var box = new ValueTextBox();
            box.Dock = DockStyle.Fill;
            box.Bind(new BindingMode(definition.Name));
            box.SetItem(record);
            box.SetReadOnly(!allowEdit || definition.IsComputed());
            grid.RowCount++;
            grid.Controls.Add(label, 0, grid.RowCount - 1);
            grid.Controls.Add(box, 1, grid.RowCount - 1);
        }

        var buttons = new FlowLayoutPanel();
        buttons.Dock = DockStyle.Bottom;
        buttons.FlowDirection = FlowDirection.RightToLeft;
        buttons.Height = 36;
        var cancel = new Button();
        cancel.Text = "Отмена";
        cancel.DialogResult = DialogResult.Cancel;
        var ok = new Button();
        ok.Text = "OK";
        ok.DialogResult = DialogResult.OK;
        ok.Enabled = allowEdit;
        buttons.Controls.Add(cancel);
        buttons.Controls.Add(ok);
        AcceptButton = ok;
        CancelButton = cancel;

        Controls.Add(grid);
        Controls.Add(buttons);
    }

    /// <summary>Edits the record in a dialog: the record when the user confirmed, null when cancelled.</summary>
    public static EntityRecord Edit(EntityRecord record, bool allowEdit, string caption, IWin32Window owner)
    {
        using (var editor = new EntityEditor(record, allowEdit, caption))
        {
            return editor.ShowDialog(owner) == DialogResult.OK ? editor.record : null;
        }
    }

    /// <summary>Shows the record in an editor window beside the program.</summary>
    public static void Open(EntityRecord record, bool allowEdit, string caption, IWin32Window owner)
    {
        var editor = new EntityEditor(record, allowEdit, caption);
        if (owner != null)
            editor.Show(owner);
        else
            editor.Show();
    }

    /// <summary>A window showing the record read-only, not yet shown.</summary>
    public static EntityEditor CreateViewer(EntityRecord record)
    {
        return new EntityEditor(record, false, null);
    }
}

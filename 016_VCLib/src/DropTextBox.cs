using System;
using System.Windows.Forms;

/// <summary>
/// A bound text box that takes text dropped on it: with DragDropStartString set, only text
/// that starts with it (for example "http://" for an address) is taken, and it replaces the
/// box's text. DragAllowedDataTypes names further formats ("Element;") whose data (a record
/// or a value) may be dropped; it is shown as the box shows a value.
/// </summary>
public class DropTextBox : ValueTextBox
{
    /// <summary>The start a dropped text must have (null or empty: any text).</summary>
    public string DragDropStartString { get; set; }

    /// <summary>The formats besides text whose data may be dropped, separated by ';' (null or empty: text only).</summary>
    public string DragAllowedDataTypes { get; set; }

    private string GetDroppedText(IDataObject data)
    {
        if (data == null)
            return null;
        if (!string.IsNullOrEmpty(DragAllowedDataTypes))
            foreach (string format in DragAllowedDataTypes.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                if (data.GetDataPresent(format.Trim(), false))
                    return FormatValue(data.GetData(format.Trim(), false));
        if (!data.GetDataPresent(DataFormats.UnicodeText, true))
            return null;
        string text = data.GetData(DataFormats.UnicodeText, true) as string;
        if (text == null)
            return null;
        text = text.Trim();
        if (!string.IsNullOrEmpty(DragDropStartString) && !text.StartsWith(DragDropStartString, StringComparison.OrdinalIgnoreCase))
            return null;
        return text;
    }

    protected override void OnDragEnter(DragEventArgs e)
    {
        base.OnDragEnter(e);
        e.Effect = !ReadOnly && GetDroppedText(e.Data) != null ? DragDropEffects.Copy : DragDropEffects.None;
    }

    protected override void OnDragDrop(DragEventArgs e)
    {
        base.OnDragDrop(e);
        string text = ReadOnly ? null : GetDroppedText(e.Data);
        if (text != null)
            Text = text;
    }
}

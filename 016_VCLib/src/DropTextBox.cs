using System;
using System.Windows.Forms;

/// <summary>
/// A bound text box that takes text dropped on it: with DragDropStartString set, only text
/// that starts with it (for example "http://" for an address) is taken, and it replaces the
/// box's text.
/// </summary>
public class DropTextBox : ValueTextBox
{
    /// <summary>The start a dropped text must have (null or empty: any text).</summary>
    public string DragDropStartString { get; set; }

    private string GetDroppedText(IDataObject data)
    {
        if (data == null || !data.GetDataPresent(DataFormats.UnicodeText, true))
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

using System.Windows.Forms;

/// <summary>
/// An editor that sits in a form section navigated with the keyboard: it tells the section
/// which keys it keeps for editing (the others may move the focus) and can be reset.
/// </summary>
public interface INavigableControl
{
    /// <summary>True when the editor keeps the key; false lets the section navigate.</summary>
    bool IsEditingKey(KeyEventArgs e);

    void Reset();
}

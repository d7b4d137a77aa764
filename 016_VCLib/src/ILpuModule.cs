/// <summary>
/// A client module that adds entries to the context menu of a selected record (account) in the
/// navigation pane: it is asked for them each time the selection changes.
/// </summary>
public interface ILpuModule
{
    void HandleSelection(ConfigElement menu, NodeInterop.AccountState account, string name, SelectionArgs selection);
}

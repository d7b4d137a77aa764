/// <summary>An entry an editor adds to its context menu.</summary>
public class ContextMenuItem : MenuEntry
{
}

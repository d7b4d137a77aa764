/// <summary>Where a context menu is asked for: the editor's own menu.</summary>
public class MenuContext
{
}

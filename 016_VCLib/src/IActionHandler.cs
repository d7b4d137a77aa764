/// <summary>A control of a window that restores its saved view (layout, current row) once it is set up.</summary>
public interface IActionHandler
{
    void RestoreViewState();
}

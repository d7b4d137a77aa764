using EntityFactories;

/// <summary>
/// A window a module's command opens (record panels, browse panels): it is given the record it
/// shows — SetEntity, with Attach and SetRecordList as the other names the callers use — the file
/// the command named, and restores its saved view (layout, current row) once it is set up.
/// </summary>
public interface IActionHandler
{
    void SetEntity(EntityRecord record);

    void Attach(EntityRecord record);

    void SetRecordList(EntityRecord record);

    void SetFileName(string name);

    void RestoreViewState();
}

/// <summary>
/// The emptiness tests of a field, for code that holds a field as this view.
/// </summary>
public interface ItemFlags
{
    bool IsNull();
    bool IsEmpty();
    void SetLocked(bool locked);
}

/// <summary>
/// The emptiness tests of a field, for code that holds a field as this view.
/// </summary>
public interface ItemFlags
{
    bool IsNull();
    bool IsEmpty();
    void SetLocked(bool locked);
    /// <summary>True when the field is locked against editing.</summary>
    bool IsDisabled();
    /// <summary>True when the column is hidden from lists.</summary>
    bool IsHidden();
}

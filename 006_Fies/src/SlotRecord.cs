/*
 * Defines a record type bound to the table name from resource string 25. Slot returns its column
 * object directly, while Owner and Tag read and write their columns' stored values, with Tag
 * holding a ContactRecord.
 */
using App.Errors.Storage;
using EntityModel;

[System.Serializable]
public partial class SlotRecord : EntityBase
{
    public SlotRecord() : base(Protect_System.ResourceStrings.Get(25)) { }
    protected SlotRecord(string tableName) : base(tableName)
    { }
    protected SlotRecord(FailureInfo failureInfo, StreamContext context, object data) : base(failureInfo, context, data)
    { }
    protected SlotRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    { }
    protected override ExceptionInfo CreateWith(FailureInfo failureInfo, StreamContext context, object data) { return new SlotRecord(failureInfo, context, data); }
    /// <summary>
    /// Produces a new SlotRecord for the same table by passing only this record's table name to the
    /// protected constructor.
    /// </summary>
    protected override ExceptionInfo CloneState() { return new SlotRecord(base.GetTableName()); }

    public ErrorCodeValue Slot() { return (ErrorCodeValue) base.GetEntityStructureReference().GetColumn(5220001); }
    /// <summary>
    /// The cast after GetValue throws InvalidCastException if the column holds another type; a null
    /// stored value passes the cast and is returned as null.
    /// </summary>
    public StorageException Owner() { return (StorageException) base.GetEntityStructureReference().GetColumn(5220002).GetValue(); }
    public void SetOwner(StorageException owner) { base.GetEntityStructureReference().GetColumn(5220002).SetValue(owner); }
    public ContactRecord Tag() { return (ContactRecord) base.GetEntityStructureReference().GetColumn(5220003).GetValue(); }
    public void SetTag(ContactRecord tag) { base.GetEntityStructureReference().GetColumn(5220003).SetValue(tag); }

    static SlotRecord()
    {
        slotProperty = new Key(5220001);
        ownerProperty = new Key(5220002);
        // The three keys reuse the accessor ids 5220001 to 5220003, so any id change must be made
        // in both places.
        tagProperty = new Key(5220003);
    }
}

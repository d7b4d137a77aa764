/*
 * Defines a record type on EntityBase whose public constructor binds it to a table name taken from
 * resource string 26. Its three accessors each look up a column by a fixed numeric id in the
 * entity structure and cast the column object itself. The static constructor builds a Key for each
 * of those same ids.
 */
using EntityModel;

[System.Serializable]
public partial class ContactRecord : EntityBase
{
    public ContactRecord() : base(Protect_System.ResourceStrings.Get(26)) { }
    protected ContactRecord(string tableName) : base(tableName)
    { }
    protected ContactRecord(FailureInfo failureInfo, StreamContext context, object data) : base(failureInfo, context, data)
    { }
    protected ContactRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    { }
    /// <summary>
    /// Override that builds a ContactRecord from the same three arguments, so the factory result
    /// keeps this concrete type.
    /// </summary>
    protected override ExceptionInfo CreateWith(FailureInfo failureInfo, StreamContext context, object data) { return new ContactRecord(failureInfo, context, data); }
    protected override ExceptionInfo CloneState() { return new ContactRecord(base.GetTableName()); }

    public ErrorCodeValue Parent() { return (ErrorCodeValue) base.GetEntityStructureReference().GetColumn(5050001); }
    public CarrierHandle Code() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(5050002); }
    public CarrierHandle Title() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(5050003); }

    static ContactRecord()
    {
        parentProperty = new Key(5050001);
        codeProperty = new Key(5050002);
        titleProperty = new Key(5050003);
    }
}

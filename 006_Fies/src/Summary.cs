/*
 * Maps a wide record, bound to the table name from resource string 27, onto numbered columns of
 * its entity structure. Most accessors return the column object itself, cast to a column type such
 * as CarrierHandle, Flag, Border, CodeField or Collection. Four getter and setter pairs instead
 * read and write the column's stored value through GetValue and SetValue. The static constructor
 * creates a Key for each id the accessors use.
 */
using App.Errors.Security;
using App.Workflow;
using EntityModel;
using Layout;
using Ledger.Payments;

[System.Serializable]
public partial class Summary : EntityBase
{
    /// <summary>
    /// The protected constructors back CloneState, CreateWith and deserialization; only this one
    /// chooses the table name itself.
    /// </summary>
    public Summary() : base(Protect_System.ResourceStrings.Get(27)) { }
    protected Summary(string tableName) : base(tableName)
    { }
    protected Summary(FailureInfo failureInfo, StreamContext context, object data) : base(failureInfo, context, data)
    { }
    /// <summary>
    /// Deserialization constructor with the standard SerializationInfo and StreamingContext
    /// signature, forwarded to the base class for this Serializable type.
    /// </summary>
    protected Summary(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    { }
    /// <summary>
    /// Returns a Summary rather than a base-typed object, built from the same failure info, context
    /// and data.
    /// </summary>
    protected override ExceptionInfo CreateWith(FailureInfo failureInfo, StreamContext context, object data) { return new Summary(failureInfo, context, data); }
    /// <summary>
    /// Yields a new Summary on this record's table through the table-name constructor; only the
    /// table name is passed.
    /// </summary>
    protected override ExceptionInfo CloneState() { return new Summary(base.GetTableName()); }

    /// <summary>
    /// Each accessor fetches its column by a fixed id on every call and casts it; if the column
    /// object has another runtime type, the cast throws InvalidCastException.
    /// </summary>
    public CarrierHandle Quantity() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940002); }
    public CarrierHandle Price() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940003); }
    public CarrierHandle Discount() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940004); }
    public CarrierHandle Weight() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940005); }
    public CarrierHandle Length() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940006); }
    public CarrierHandle Width() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940007); }
    public CarrierHandle Height() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940008); }
    public CarrierHandle Color() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940009); }
    public CarrierHandle Size() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940010); }
    /// <summary>
    /// Ids jump here from 6940010 to 6940014; ids 6940011 to 6940013 are used further down by
    /// Options, Reference and Code, so accessor order is not id order.
    /// </summary>
    public CarrierHandle Material() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940014); }
    public CarrierHandle Category() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940015); }
    public CarrierHandle Brand() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940016); }
    public CarrierHandle Model() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940017); }
    public CarrierHandle Serial() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940018); }
    public CarrierHandle Version() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940019); }
    public CarrierHandle Revision() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940023); }
    public CarrierHandle Notes() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940024); }
    public Flag Created() { return (Flag) base.GetEntityStructureReference().GetColumn(6940025); }
    public Flag Modified() { return (Flag) base.GetEntityStructureReference().GetColumn(6940026); }
    public CarrierHandle Deleted() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940027); }
    public Flag Start() { return (Flag) base.GetEntityStructureReference().GetColumn(6940028); }
    public Flag End() { return (Flag) base.GetEntityStructureReference().GetColumn(6940029); }
    /// <summary>
    /// Due, Rating and Total are cast to Border while their neighbours use CarrierHandle or Flag;
    /// each cast type must match the column object stored under that id.
    /// </summary>
    public Border Due() { return (Border) base.GetEntityStructureReference().GetColumn(6940033); }
    public CarrierHandle Priority() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940038); }
    public CarrierHandle Score() { return (CarrierHandle) base.GetEntityStructureReference().GetColumn(6940041); }
    public Border Rating() { return (Border) base.GetEntityStructureReference().GetColumn(6940044); }
    public Border Total() { return (Border) base.GetEntityStructureReference().GetColumn(6940046); }
    public CodeField Code() { return (CodeField) base.GetEntityStructureReference().GetColumn(6940013); }
    /// <summary>
    /// Unlike the accessors above, this one unwraps the column with GetValue and casts the stored
    /// Layer; a null stored value comes back as null.
    /// </summary>
    public Layer Options() { return (Layer) base.GetEntityStructureReference().GetColumn(6940011).GetValue(); }
    /// <summary>
    /// SetOptions and Options share column 6940011. The Reference, State and Comment pairs below
    /// likewise keep equal ids in getter and setter.
    /// </summary>
    public void SetOptions(Layer options) { base.GetEntityStructureReference().GetColumn(6940011).SetValue(options); }
    public Payment Reference() { return (Payment) base.GetEntityStructureReference().GetColumn(6940012).GetValue(); }
    public void SetReference(Payment reference) { base.GetEntityStructureReference().GetColumn(6940012).SetValue(reference); }
    public SecurityException State() { return (SecurityException) base.GetEntityStructureReference().GetColumn(6940031).GetValue(); }
    public void SetState(SecurityException state) { base.GetEntityStructureReference().GetColumn(6940031).SetValue(state); }
    public Status Comment() { return (Status) base.GetEntityStructureReference().GetColumn(6940037).GetValue(); }
    public void SetComment(Status comment) { base.GetEntityStructureReference().GetColumn(6940037).SetValue(comment); }
    /// <summary>
    /// Enabled, Visible and Locked return Collection column objects rather than stored values, so
    /// callers work with the returned column directly.
    /// </summary>
    public Collection Enabled() { return (Collection) base.GetEntityStructureReference().GetColumn(6940047); }
    public Collection Visible() { return (Collection) base.GetEntityStructureReference().GetColumn(6940048); }
    public Collection Locked() { return (Collection) base.GetEntityStructureReference().GetColumn(6940049); }

    /// <summary>
    /// Runs once before Summary is first used and fills each static Key with the same id its
    /// accessor reads. Keep these ids in step with the accessors when adding or changing a column.
    /// </summary>
    static Summary()
    {
        quantityProperty = new Key(6940002);
        priceProperty = new Key(6940003);
        discountProperty = new Key(6940004);
        weightProperty = new Key(6940005);
        lengthProperty = new Key(6940006);
        widthProperty = new Key(6940007);
        heightProperty = new Key(6940008);
        colorProperty = new Key(6940009);
        sizeProperty = new Key(6940010);
        materialProperty = new Key(6940014);
        categoryProperty = new Key(6940015);
        brandProperty = new Key(6940016);
        modelProperty = new Key(6940017);
        serialProperty = new Key(6940018);
        versionProperty = new Key(6940019);
        revisionProperty = new Key(6940023);
        notesProperty = new Key(6940024);
        createdProperty = new Key(6940025);
        modifiedProperty = new Key(6940026);
        deletedProperty = new Key(6940027);
        startProperty = new Key(6940028);
        endProperty = new Key(6940029);
        dueProperty = new Key(6940033);
        priorityProperty = new Key(6940038);
        scoreProperty = new Key(6940041);
        ratingProperty = new Key(6940044);
        totalProperty = new Key(6940046);
        codeProperty = new Key(6940013);
        optionsProperty = new Key(6940011);
        referenceProperty = new Key(6940012);
        stateProperty = new Key(6940031);
        commentProperty = new Key(6940037);
        enabledProperty = new Key(6940047);
        visibleProperty = new Key(6940048);
        lockedProperty = new Key(6940049);
    }
}

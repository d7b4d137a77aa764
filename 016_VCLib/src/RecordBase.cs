using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

/// <summary>
/// The base of the application's record classes (App.Records.PersistentRecord and the others).
/// The record classes reach the field bag and the data name under several spellings; each is a
/// one-line alias of EntityRecord.GetFields() / GetDataName() here.
/// </summary>
[Serializable]
public class RecordBase : EntityFactories.EntityRecord
{
    protected RecordBase(string dataName) : base(dataName)
    {
    }

    protected RecordBase(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected RecordBase(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    // The field bag under the spellings of the record classes.
    protected FieldCollection FieldValues { get { return GetFields(); } }
    protected FieldCollection Values { get { return GetFields(); } }
    protected FieldCollection Data { get { return GetFields(); } }
    protected FieldCollection Fields { get { return GetFields(); } }
    protected FieldCollection ObjectData { get { return GetFields(); } }
    protected FieldCollection Attributes { get { return GetFields(); } }
    protected FieldCollection __EntityInstance { get { return GetFields(); } }
    protected FieldCollection DataFields { get { return GetFields(); } }
    protected FieldCollection Entity { get { return GetFields(); } }
    protected FieldCollection InternalDataTable { get { return GetFields(); } }
    protected FieldCollection _Attributes { get { return GetFields(); } }
    protected FieldCollection ObjectDescription { get { return GetFields(); } }
    protected FieldCollection Row { get { return GetFields(); } }
    protected FieldCollection Columns { get { return GetFields(); } }
    protected FieldCollection FieldSet { get { return GetFields(); } }
    protected FieldCollection GetAttributes() { return GetFields(); }
    protected FieldCollection GetProperties() { return GetFields(); }
    protected FieldCollection GetFieldMap() { return GetFields(); }
    protected FieldCollection GetData() { return GetFields(); }
    protected FieldCollection DataAccessorContext() { return GetFields(); }
    protected FieldCollection GetMembers() { return GetFields(); }
    protected FieldCollection ObjectInfo() { return GetFields(); }
    protected FieldCollection Properties() { return GetFields(); }
    protected FieldCollection RawAtomOuter() { return GetFields(); }

    // The data name under the spelling of many record classes.
    public string DataName { get { return GetDataName(); } }
}

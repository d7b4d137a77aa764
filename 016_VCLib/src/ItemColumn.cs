using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

/// <summary>
/// A column of a data object in the platform's register (VCLib.ENTITY_COLUMNS): the data
/// object (Target, a row of VCLib.ENTITIES) and the column name.
/// </summary>
[Serializable]
public class ItemColumn : RecordBase
{
    public static readonly Schema.FieldDescriptor TargetField = new Schema.FieldDescriptor("Target");
    public static readonly Schema.FieldDescriptor ColumnNameField = new Schema.FieldDescriptor("ColumnName");

    public ItemColumn() : base("VCLib.ENTITY_COLUMNS")
    {
    }

    protected ItemColumn(string dataName) : base(dataName)
    {
    }

    protected ItemColumn(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ItemColumn(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public ExtraField Target
    {
        get { return (ExtraField)GetFields()[TargetField].Value; }
    }
}

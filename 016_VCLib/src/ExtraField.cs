using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;

/// <summary>
/// A record of the register of data objects (VCLib.ENTITIES): one row per data object of the
/// metadata, by its number. Plan sections and lists refer to data objects through it.
/// </summary>
[Serializable]
public class ExtraField : RecordBase
{
    public static readonly Schema.FieldDescriptor KeyField = new Schema.FieldDescriptor("EntityID");
    public static readonly Schema.FieldDescriptor NameField = new Schema.FieldDescriptor("Name");

    public ExtraField() : base("VCLib.ENTITIES")
    {
    }

    protected ExtraField(string dataName) : base(dataName)
    {
    }

    protected ExtraField(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ExtraField(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    /// <summary>The number of the data object (its id in the metadata).</summary>
    public Fields.IntegerField Key
    {
        get { return (Fields.IntegerField)GetFields()[KeyField]; }
    }

    /// <summary>The data name of the object the row stands for.</summary>
    public string GetName()
    {
        return (string)GetFields()[NameField].Value;
    }

    /// <summary>The data object the row stands for.</summary>
    public ObjectDefinition GetDefinition()
    {
        return DataSources.DataSourceProvider.GetInstance().GetDefinition((string)GetFields()[NameField].Value);
    }
}

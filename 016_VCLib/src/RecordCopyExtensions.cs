using DataObjects;
using EntityFactories;
using Fields;

/// <summary>Copying the values of one record into another record of the same data object.</summary>
public static class RecordCopyExtensions
{
    /// <summary>
    /// Takes the stored values (the key excepted) of the source record (Full: every column); the
    /// fields taken are marked changed.
    /// </summary>
    public static void CopyFrom(this EntityRecord record, EntityRecord source, CopyMode mode)
    {
        foreach (DataField field in source.GetFields())
        {
            FieldDefinition definition = field.Definition;
            if (!definition.IsStored || definition.IsKey() || !record.GetFields().Contains(field.Name))
                continue;
            DataField target = record.GetFields()[field.Name];
            target.RawValue = field.RawValue;
            target.IsChanged = true;
        }
    }
}

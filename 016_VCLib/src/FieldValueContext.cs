using System;
using EntityFactories;
using Fields;

/// <summary>
/// What a record's computed-column hook (CalculateParameter) gets: the record, the column and
/// its field; the hook reads the value and sets the computed one.
/// </summary>
public class FieldValueContext
{
    public FieldValueContext(EntityRecord record, Schema.FieldDescriptor descriptor)
    {
        Record = record;
        Descriptor = descriptor;
    }

    public EntityRecord Record { get; private set; }
    public Schema.FieldDescriptor Descriptor { get; private set; }

    public DataField Field
    {
        get { return Record.GetFields()[Descriptor]; }
    }

    /// <summary>The field's current value (while the hook runs, the value it has set so far).</summary>
    public object Value
    {
        get { return Field.Value; }
    }

    public Schema.FieldDescriptor GetDescriptor()
    {
        return Descriptor;
    }

    public void SetValue(object value)
    {
        Field.SetValue(value);
    }

    public bool IsAssigned()
    {
        return !Field.IsNull();
    }
}

using System;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A constant in a filter (a text, a number, a list of values for In, or nothing): compared
/// with a key it becomes a query parameter; a record stands for its key.
/// </summary>
[Serializable]
public class ValueHolder : ArgumentValue
{
    public ValueHolder(object value)
    {
        Value = value is ValueHolder ? ((ValueHolder)value).Value : value;
    }

    /// <summary>A copy of another constant; a null one gives no value.</summary>
    public ValueHolder(ValueHolder value) : this((object)value)
    {
    }

    public object Value { get; private set; }

    public bool IsNull()
    {
        return Value == null;
    }

    public override ConfigOption ToOption()
    {
        if (Value is EntityRecord)
            return new ItemReference(Value, null);
        return new ArrayValue(Value);
    }

    public override string ToString()
    {
        return Convert.ToString(Value);
    }
}

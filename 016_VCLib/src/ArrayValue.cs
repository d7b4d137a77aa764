using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// A constant in an expression: a single value, null, or an array of values (for In).
/// </summary>
[Serializable]
public class ArrayValue : Lexem
{
    public ArrayValue(object value)
    {
        Value = value is ArrayValue ? ((ArrayValue)value).Value : value;
    }

    public ArrayValue(ArrayValue value) : this((object)value)
    {
    }

    public object Value { get; protected set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        return Value;
    }

    public override string ToString()
    {
        return Value == null ? "null" : Value.ToString();
    }
}

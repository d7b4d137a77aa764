using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// A function call in an expression: the first element of the list names the function (a date
/// part "Year", "Month" or "Day"), the others are its arguments.
/// </summary>
[Serializable]
public class ListValue : Lexem
{
    public ListValue(ExpressionList items)
    {
        Items = items;
    }

    public ListValue(DatePart part, ConfigOption argument)
        : this(new ExpressionList(new ConfigOption[] { new ArrayValue(part.ToString()), argument }))
    {
    }

    public ExpressionList Items { get; private set; }

    public string FunctionName
    {
        get { return Convert.ToString(((ArrayValue)Items[0]).Value); }
    }

    public override object Evaluate(object target, Hashtable parameters)
    {
        object value = EvaluateOption(Items[1], target, parameters);
        if (value == null)
            return null;
        var date = Convert.ToDateTime(value);
        switch (FunctionName)
        {
            case "Year": return date.Year;
            case "Month": return date.Month;
            case "Day": return date.Day;
            default: throw new NotSupportedException("Unknown function " + FunctionName);
        }
    }

    public override string ToString()
    {
        return FunctionName + "(" + Items[1] + ")";
    }
}

using System;
using System.Collections;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// A function applied to arguments: Items[0] gives the function's values (a CallNode of a
/// sub-request), Items[1] the value it is applied to; the result is the value of Items[1] when it
/// is among the function's values, else null.
/// </summary>
[Serializable]
public class FunctionCall : Lexem
{
    public FunctionCall(ExpressionList items)
    {
        Items = items;
    }

    public ExpressionList Items { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        object value = AsValue(EvaluateOption(Items[1], target, parameters));
        var values = EvaluateOption(Items[0], target, parameters) as IEnumerable;
        return values != null && values.Cast<object>().Any(v => Equals(AsValue(v), value)) ? value : null;
    }

    public override string ToString()
    {
        return Items[0] + "[" + Items[1] + "]";
    }
}

using System;
using System.Collections;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// The first non-null value of its items (SQL COALESCE), usable as a field and a grouping key
/// of a DataRequest.
/// </summary>
[Serializable]
public class CoalesceParameter : Lexem
{
    public CoalesceParameter(ExpressionList items)
    {
        Items = items;
    }

    public ExpressionList Items { get; private set; }

    public override object Evaluate(object target, Hashtable parameters)
    {
        foreach (ConfigOption item in Items)
        {
            object value = EvaluateOption(item, target, parameters);
            if (value != null)
                return value;
        }
        return null;
    }

    public override string ToString()
    {
        return "coalesce(" + string.Join(", ", Items.Select(i => i.ToString())) + ")";
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// An ordered list of expression elements: the columns of a request, the arguments of a
/// function call, the keys of a sort.
/// </summary>
[Serializable]
public class ExpressionList : List<ConfigOption>
{
    public ExpressionList()
    {
    }

    public ExpressionList(ConfigOption[] items) : base(items)
    {
    }

    public ExpressionList(IEnumerable<ConfigOption> items) : base(items)
    {
    }

    /// <summary>A single element (a column, a count) as the list of one, as where a request's fields are given.</summary>
    public static implicit operator ExpressionList(ConfigOption item)
    {
        return new ExpressionList(new[] { item });
    }

    /// <summary>The value of every element for the record.</summary>
    public object Evaluate(object target, System.Collections.Hashtable parameters)
    {
        return this.Select(item => Lexem.EvaluateOption(item, target, parameters)).ToArray();
    }
}

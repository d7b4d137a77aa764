using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using PriteTra.Expression;

/// <summary>
/// A group of conditions joined by and (the default) or by or. An empty group restricts nothing.
/// </summary>
[Serializable]
public class DependencyBuilder : Lexem
{
    public DependencyBuilder()
    {
        Items = new List<ConfigOption>();
    }

    public DependencyBuilder(QueryOperator kind) : this()
    {
        Operator = kind;
    }

    /// <summary>A new group with the source's operator and a copy of its items; adding to it leaves the source as it is.</summary>
    public DependencyBuilder(DependencyBuilder source) : this(source.Operator)
    {
        Items.AddRange(source.Items);
    }

    public QueryOperator Operator { get; private set; }
    public List<ConfigOption> Items { get; private set; }

    public void Add(ConfigOption condition)
    {
        if (condition != null)
            Items.Add(condition);
    }

    public override object Evaluate(object target, Hashtable parameters)
    {
        if (Items.Count == 0)
            return true;
        Func<ConfigOption, bool> holds = c => true.Equals(EvaluateOption(c, target, parameters));
        return Operator == QueryOperator.Or ? Items.Any(holds) : Items.All(holds);
    }

    public override string ToString()
    {
        return "(" + string.Join(Operator == QueryOperator.Or ? " or " : " and ", Items) + ")";
    }
}

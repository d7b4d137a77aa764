using System;
using System.Collections.Generic;
using NodeFlags;

/// <summary>
/// A filter: conditions (CommandBinding) and nested filters joined by and (the default) or by
/// or; an empty filter restricts nothing.
/// </summary>
[Serializable]
public class FilterBuilder : App.Contexts.NavigationContext
{
    private readonly List<ArgumentValue> items = new List<ArgumentValue>();

    public FilterBuilder() : this(ParameterKind.And)
    {
    }

    public FilterBuilder(ParameterKind kind)
    {
        Kind = kind ?? ParameterKind.And;
    }

    public ParameterKind Kind { get; private set; }

    public void Add(ArgumentValue condition)
    {
        if (condition != null)
            items.Add(condition);
    }

    public int Count()
    {
        return items.Count;
    }

    public override ConfigOption ToOption()
    {
        var group = new DependencyBuilder(Kind.Operator);
        foreach (ArgumentValue item in items)
            group.Add(item.ToOption());
        return group;
    }

    /// <summary>True when the record meets the filter (every condition, or any with Or; an empty filter: true).</summary>
    public override object Evaluate(EntityFactories.EntityRecord record, object context)
    {
        if (items.Count == 0)
            return true;
        return Kind == ParameterKind.Or ? items.Exists(c => Holds(c, record)) : items.TrueForAll(c => Holds(c, record));
    }

    /// <summary>Sets how the conditions are joined (all, or any).</summary>
    public void SetKind(ParameterKind kind)
    {
        Kind = kind ?? ParameterKind.And;
    }
}

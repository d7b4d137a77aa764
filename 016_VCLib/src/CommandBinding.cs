using System;
using NodeFlags;

/// <summary>
/// One condition of a filter: a key (column or path) compared with a value, another key or a
/// constant. A condition that is not enabled restricts nothing.
/// </summary>
[Serializable]
public class CommandBinding : App.Contexts.NavigationContext
{
    public CommandBinding(ArgumentValue key, ArgumentValue value) : this(key, value, CompareOperator.Equal, true)
    {
    }

    public CommandBinding(ArgumentValue key, ArgumentValue value, CompareOperator comparison) : this(key, value, comparison, true)
    {
    }

    public CommandBinding(ArgumentValue key, ArgumentValue value, CompareOperator comparison, bool enabled)
    {
        if (key == null)
            throw new ArgumentNullException("key");
        Key = key;
        Value = value ?? new ValueHolder(null);
        Comparison = comparison ?? CompareOperator.Equal;
        Enabled = enabled;
    }

    public ArgumentValue Key { get; private set; }
    public ArgumentValue Value { get; private set; }
    public CompareOperator Comparison { get; private set; }
    public bool Enabled { get; private set; }

    /// <summary>The condition as a query expression (a disabled one is an empty group).</summary>
    public override ConfigOption ToOption()
    {
        if (!Enabled)
            return new DependencyBuilder();
        return new BinaryExpression(Key.ToOption(), Value.ToOption(), Comparison.Kind) { Negate = Comparison.Negate };
    }
}

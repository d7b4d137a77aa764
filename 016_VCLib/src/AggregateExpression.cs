using System;
using NodeFlags;

/// <summary>
/// The greatest value of a key over the rows a query reads (SQL MAX), as the value a query
/// selects; DBNull when no row matches.
/// </summary>
[Serializable]
public class AggregateExpression : ArgumentValue
{
    public AggregateExpression(ArgumentValue argument)
    {
        if (argument == null)
            throw new ArgumentNullException("argument");
        Argument = argument;
    }

    /// <summary>The key whose values are aggregated.</summary>
    public ArgumentValue Argument { get; private set; }

    public override ConfigOption ToOption()
    {
        return new MaxParameter(Argument.ToOption());
    }
}

using System;
using NodeFlags;

/// <summary>
/// The first key of a path a query reads ahead (EntityQuery.Includes): the rest of the path is
/// read for each record and, down to Depth levels, for the records below it (Scope).
/// </summary>
[Serializable]
public class DepthArgument : ArgumentValue
{
    public DepthArgument(DepthKind kind, DepthScope scope, int depth)
    {
        if (depth < 1)
            throw new ArgumentOutOfRangeException("depth");
        Kind = kind;
        Scope = scope;
        Depth = depth;
    }

    public DepthKind Kind { get; private set; }

    public DepthScope Scope { get; private set; }

    /// <summary>The most levels read, the record's own included.</summary>
    public int Depth { get; private set; }

    /// <summary>A depth marks a path to read ahead; it names no column.</summary>
    public override ConfigOption ToOption()
    {
        throw new InvalidOperationException("A depth only marks a path a query reads ahead; it names no column.");
    }
}

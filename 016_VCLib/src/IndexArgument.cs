using System;

/// <summary>
/// A key of a binding path that follows a child set: the record at a position of the set
/// (for a panel bound to one row of its record's set).
/// </summary>
[Serializable]
public class IndexArgument : NodeFlags.ArgumentValue
{
    public IndexArgument(int index)
    {
        Index = index;
    }

    public int Index { get; private set; }

    public override ConfigOption ToOption()
    {
        return new PriteTra.Expression.IndexSegment(Index);
    }

    public override bool Equals(object obj)
    {
        var other = obj as IndexArgument;
        return other != null && other.Index == Index;
    }

    public override int GetHashCode()
    {
        return Index;
    }

    public override string ToString()
    {
        return "[" + Index + "]";
    }
}

using System;

/// <summary>
/// A path segment given by column name alone.
/// </summary>
[Serializable]
public class PathSegment : ConfigOption
{
    public PathSegment(string name)
    {
        Name = name;
    }

    public string Name { get; private set; }

    public override bool Equals(object obj)
    {
        var other = obj as PathSegment;
        return other != null && string.Equals(other.Name, Name, StringComparison.OrdinalIgnoreCase);
    }

    public override int GetHashCode()
    {
        return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }

    public override string ToString()
    {
        return Name;
    }
}

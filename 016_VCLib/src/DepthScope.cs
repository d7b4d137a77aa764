/// <summary>Which records lie below a record for a DepthArgument.</summary>
public enum DepthScope
{
    /// <summary>The records of its child sets of its own data object (its sub-items).</summary>
    Children
}

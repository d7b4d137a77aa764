/// <summary>How a path marked with a DepthArgument is read ahead.</summary>
public enum DepthKind
{
    /// <summary>For the record and, level by level, for the records below it.</summary>
    Recursive
}

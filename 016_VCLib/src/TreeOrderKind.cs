/// <summary>The order in which a TreeOrderCriterion walks a tree.</summary>
public enum TreeOrderKind
{
    /// <summary>Each node before its children (the order of LeftIndex).</summary>
    Preorder
}

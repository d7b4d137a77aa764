/// <summary>How a SubqueryCriterion relates a record to the tree nodes it names.</summary>
public enum SubqueryKind
{
    /// <summary>The record lies in the subtree of such a node.</summary>
    Exists
}

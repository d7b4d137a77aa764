/// <summary>Which way a LevelCriterion counts levels of a tree: from the root down, or from the leaves up.</summary>
public enum LevelDirection
{
    /// <summary>Levels below the node (0: a leaf).</summary>
    Down,
    /// <summary>Levels from the root (0: a top node).</summary>
    Up
}

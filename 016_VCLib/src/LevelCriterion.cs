using System;
using NodeFlags;

/// <summary>
/// A condition on the level of a node of a nested-set tree: the records that are such nodes, or,
/// with a link, whose linked node is. Down 0 matches leaves (RightIndex = LeftIndex + 1); Up n
/// matches the nodes at TreeLevel n.
/// </summary>
[Serializable]
public class LevelCriterion : ArgumentValue
{
    public LevelCriterion(string scope, ArgumentValue link, LevelDirection direction, int level)
    {
        Scope = scope;
        Link = link;
        Direction = direction;
        Level = level;
    }

    /// <summary>The data name of the tree.</summary>
    public string Scope { get; private set; }

    /// <summary>The link to the tree's node, or null when the records are the nodes.</summary>
    public ArgumentValue Link { get; private set; }

    public LevelDirection Direction { get; private set; }

    public int Level { get; private set; }

    public override ConfigOption ToOption()
    {
        if (Direction == LevelDirection.Up)
            return new BinaryExpression(SubqueryCriterion.Column(Link, ConfigSection.LevelField), new ArrayValue(Level), OperatorKind.Equal);
        if (Level != 0)
            throw new NotSupportedException("Only the leaves (level 0 counted down) can be selected.");
        return new BinaryExpression(SubqueryCriterion.Column(Link, ConfigSection.RightIndexField),
            new ArithmeticExpression(SubqueryCriterion.Column(Link, ConfigSection.LeftIndexField), '+', new ArrayValue(1)), OperatorKind.Equal);
    }
}

using System;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A condition relating records to the subtree of a node of a nested-set tree: the node is the
/// record of the tree meeting the node condition (its key equal to a value). With a link, the
/// records whose linked node lies in that subtree (the node included); without, the nodes below it.
/// </summary>
[Serializable]
public class SubqueryCriterion : ArgumentValue
{
    public SubqueryCriterion(string scope, SubqueryKind kind, ArgumentValue link, CommandBinding nodeCondition)
    {
        if (nodeCondition == null)
            throw new ArgumentNullException("nodeCondition");
        Scope = scope;
        Kind = kind;
        Link = link;
        NodeCondition = nodeCondition;
    }

    /// <summary>The data name of the tree.</summary>
    public string Scope { get; private set; }

    public SubqueryKind Kind { get; private set; }

    /// <summary>The link to the tree's node, or null when the records are the nodes.</summary>
    public ArgumentValue Link { get; private set; }

    /// <summary>The condition naming the node: its key compared with a value.</summary>
    public CommandBinding NodeCondition { get; private set; }

    /// <summary>The column of the record, or of the node the link leads to.</summary>
    internal static ConfigOption Column(ArgumentValue link, string name)
    {
        var column = new Schema.FieldDescriptor(name);
        return link == null ? (ConfigOption)column : new PriteTra.Expression.Path(link.ToOption(), column);
    }

    public override ConfigOption ToOption()
    {
        var value = NodeCondition.Value as ValueHolder;
        if (value == null || value.IsNull())
            throw new InvalidOperationException("The node of the subtree is not named by a key.");
        EntityRecord node = EntityRecord.Find(Scope, value.Value);
        if (node == null)
            return new BinaryExpression(new ArrayValue(0), new ArrayValue(1), OperatorKind.Equal);
        object left = node.GetFields()[ConfigSection.LeftIndexField].Value;
        object right = node.GetFields()[ConfigSection.RightIndexField].Value;
        var group = new DependencyBuilder(QueryOperator.And);
        group.Add(new BinaryExpression(Column(Link, ConfigSection.LeftIndexField), new ArrayValue(left),
            Link == null ? OperatorKind.Greater : OperatorKind.GreaterOrEqual));
        group.Add(new BinaryExpression(Column(Link, ConfigSection.RightIndexField), new ArrayValue(right),
            Link == null ? OperatorKind.Less : OperatorKind.LessOrEqual));
        return group;
    }
}

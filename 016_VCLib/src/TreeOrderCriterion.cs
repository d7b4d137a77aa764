using System;
using System.Collections;

/// <summary>
/// A sort key that lists the nodes of a nested-set tree in preorder (by LeftIndex). It keeps the
/// level the walk starts at and the selection filters (with their values) the tree was read with.
/// </summary>
[Serializable]
public class TreeOrderCriterion : NodeKinds.BindingMode
{
    public TreeOrderCriterion(TreeOrderKind kind, OrderDirection direction, int startLevel, CriterionList filters, ArrayList filterValues)
        : base(ConfigSection.LeftIndexField)
    {
        if (direction != OrderDirection.Ascending)
            throw new NotSupportedException("A tree is listed in ascending preorder only.");
        Kind = kind;
        Direction = direction;
        StartLevel = startLevel;
        Filters = filters;
        FilterValues = filterValues;
    }

    public TreeOrderKind Kind { get; private set; }

    public OrderDirection Direction { get; private set; }

    public int StartLevel { get; private set; }

    public CriterionList Filters { get; private set; }

    public ArrayList FilterValues { get; private set; }
}

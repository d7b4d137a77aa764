using PriteTra.Expression;

/// <summary>
/// Collects the columns and paths an expression reads of the record it is evaluated on, so the
/// records can be read ahead with them (sub-queries and constants read nothing of the record).
/// </summary>
public static class ExpressionCollector
{
    /// <summary>Adds every column and path the expression reads to the set.</summary>
    public static void Collect(ConfigOption expression, AttributeSet paths)
    {
        if (expression == null || expression is ExpressionHolder)
            return;
        var path = expression as Path;
        if (path != null)
        {
            if (path.OwnerQueryLevel == 0)
                paths.AddPath(path);
            return;
        }
        if (expression is ExpressionType)
        {
            paths.Add(expression);
            return;
        }
        var comparison = expression as BinaryExpression;
        if (comparison != null)
        {
            Collect(comparison.Left, paths);
            Collect(comparison.Right, paths);
            return;
        }
        var arithmetic = expression as ArithmeticExpression;
        if (arithmetic != null)
        {
            Collect(arithmetic.Left, paths);
            Collect(arithmetic.Right, paths);
            return;
        }
        var group = expression as DependencyBuilder;
        if (group != null)
            CollectAll(group.Items, paths);
        else if (expression is ListValue)
            CollectAll(((ListValue)expression).Items, paths);
        else if (expression is FunctionCall)
            CollectAll(((FunctionCall)expression).Items, paths);
        else if (expression is CallNode)
            CollectAll(((CallNode)expression).Items, paths);
        else if (expression is CoalesceParameter)
            CollectAll(((CoalesceParameter)expression).Items, paths);
        else if (expression is SumExpression)
            Collect(((SumExpression)expression).Argument, paths);
        else if (expression is MaxParameter)
            Collect(((MaxParameter)expression).Argument, paths);
    }

    private static void CollectAll(System.Collections.Generic.IEnumerable<ConfigOption> items, AttributeSet paths)
    {
        foreach (ConfigOption item in items)
            Collect(item, paths);
    }
}

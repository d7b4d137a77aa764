using PriteTra.Expression;

/// <summary>
/// Collects what conditions need from the records they are checked on.
/// </summary>
public static class ItemProcessor
{
    /// <summary>Adds every path the condition reads to the attribute set.</summary>
    public static void AddConditionToCrit(ConfigOption condition, AttributeSet attributes)
    {
        var path = condition as Path;
        if (path != null)
            attributes.AddPath(path);
        else if (condition is ExpressionType)
            attributes.Add(condition);
        else if (condition is BinaryExpression)
        {
            AddConditionToCrit(((BinaryExpression)condition).Left, attributes);
            AddConditionToCrit(((BinaryExpression)condition).Right, attributes);
        }
        else if (condition is ArithmeticExpression)
        {
            AddConditionToCrit(((ArithmeticExpression)condition).Left, attributes);
            AddConditionToCrit(((ArithmeticExpression)condition).Right, attributes);
        }
        else if (condition is DependencyBuilder)
            foreach (ConfigOption item in ((DependencyBuilder)condition).Items)
                AddConditionToCrit(item, attributes);
        else if (condition is ListValue)
            foreach (ConfigOption item in ((ListValue)condition).Items)
                AddConditionToCrit(item, attributes);
    }
}

using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// A condition that holds when a record of another data object meets its condition (a
/// correlated sub-query: paths with OwnerQueryLevel 1 in it refer to the outer record). With a
/// path, only the records reached from the outer record through it count; negated, the condition
/// holds when no record meets it (NOT EXISTS).
/// </summary>
[Serializable]
public class QueryCommand : ExpressionHolder
{
    public QueryCommand() : base(null, null)
    {
    }

    public QueryCommand(string entityName, Lexem condition) : base(entityName, condition)
    {
    }

    /// <summary>A disabled sub-query restricts nothing.</summary>
    public bool Enabled { get; private set; } = true;

    public void SetEnabled(bool enabled)
    {
        Enabled = enabled;
    }

    /// <summary>True: the condition holds when no record of the sub-query meets its condition.</summary>
    public bool Negate { get; private set; }

    public void SetNegate(bool negate)
    {
        Negate = negate;
    }

    /// <summary>The path from the outer record to the records the sub-query reads (its last step a child set or a link).</summary>
    public Path Path { get; private set; }

    public void SetPath(Path path)
    {
        Path = path;
    }

    public void SetSource(string entityName)
    {
        EntityName = DataSources.DataSourceProvider.NormalizeName(entityName);
    }

    public override object Evaluate(object target, Hashtable parameters)
    {
        throw new NotSupportedException("A sub-query is evaluated by the database.");
    }
}

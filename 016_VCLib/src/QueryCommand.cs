using System;
using System.Collections;
using PriteTra.Expression;

/// <summary>
/// A condition that holds when a record of another data object meets its condition (a
/// correlated sub-query: paths with OwnerQueryLevel 1 in it refer to the outer record).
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

    public void SetSource(string entityName)
    {
        EntityName = DataSources.DataSourceProvider.NormalizeName(entityName);
    }

    public override object Evaluate(object target, Hashtable parameters)
    {
        throw new NotSupportedException("A sub-query is evaluated by the database.");
    }
}

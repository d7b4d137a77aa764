using System;
using System.Collections.Generic;
using System.Data;
using DataAccess;
using PriteTra.Expression;

/// <summary>
/// What the queries share: the data object they read, the condition, the ordering, the number of
/// rows (Top, 0 for all), distinct rows and the isolation level ("Snapshot" runs as PostgreSQL's
/// repeatable read).
/// </summary>
[Serializable]
public abstract class ExpressionHolder : Lexem
{
    [NonSerialized]
    private DataContext context;

    protected ExpressionHolder(string entityName, Lexem condition)
    {
        EntityName = entityName == null ? null : DataSources.DataSourceProvider.NormalizeName(entityName);
        Condition = condition;
        Ordering = new List<KeyValuePair<ConfigOption, bool>>();
        IsolationLevel = IsolationLevel.ReadCommitted;
    }

    public string EntityName { get; protected set; }
    public Lexem Condition { get; set; }
    /// <summary>The sort keys, each with true for descending.</summary>
    public List<KeyValuePair<ConfigOption, bool>> Ordering { get; private set; }
    public int Top { get; set; }
    public bool IsDistinct { get; set; }
    public IsolationLevel IsolationLevel { get; set; }

    /// <summary>The data context the query runs in (the current one unless set).</summary>
    public DataContext Context
    {
        get { return context ?? DataContext.Current; }
        set { context = value; }
    }

    /// <summary>The attributes to read ahead with the records (references and child sets).</summary>
    public AttributeSet Attributes { get; private set; }

    public void SetAttributes(AttributeSet attributes)
    {
        Attributes = attributes;
    }

    public void SortBy(ConfigOption key, bool descending = false)
    {
        Ordering.Add(new KeyValuePair<ConfigOption, bool>(key, descending));
    }

    public override string ToString()
    {
        return EntityName + (Condition == null ? "" : " where " + Condition);
    }
}

using System;
using System.Collections.Generic;
using System.Data;
using DataAccess;
using PriteTra.Expression;

/// <summary>
/// What the queries share: the data object they read, the condition, the ordering, the grouping,
/// the number of rows (Top, 0 for all) and the rows skipped before them (Offset), distinct rows and
/// the isolation level ("Snapshot" runs as PostgreSQL's repeatable read).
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
        GroupBy = new ExpressionList();
        IsolationLevel = IsolationLevel.ReadCommitted;
    }

    public string EntityName { get; protected set; }
    public Lexem Condition { get; set; }
    /// <summary>The sort keys, each with true for descending.</summary>
    public List<KeyValuePair<ConfigOption, bool>> Ordering { get; set; }
    public int Top { get; set; }
    /// <summary>The rows skipped before the first one returned (0: none); Top is then the page size.</summary>
    public int Offset { get; set; }
    /// <summary>The columns (or expressions) the rows are grouped by, for aggregate fields such as SumExpression.</summary>
    public ExpressionList GroupBy { get; set; }
    public bool IsDistinct { get; set; }
    /// <summary>The records are only read, not kept for saving.</summary>
    public bool ReadOnly { get; set; }

    /// <summary>Set: only the active records (IsActive true, or DateBegin/DateEnd around today).</summary>
    public bool IsActive
    {
        get { return activeOnly; }
        set { activeOnly = value; }
    }

    private bool activeOnly;

    /// <summary>Restricts the query by the filter; ExpressionType.Active in it keeps the active records only.</summary>
    public void AddFilter(AttributeSet filter)
    {
        foreach (Path path in filter.Paths)
            if (path.Columns.Count == 1 && ExpressionType.Active.Equals(path.Columns[0]))
                activeOnly = true;
    }

    /// <summary>The condition with the filter of the attribute set (SetFilter on its root) and the active-records restriction (IsActive / DateBegin, DateEnd) when asked for.</summary>
    public Lexem GetEffectiveCondition(DataObjects.ObjectDefinition definition)
    {
        Lexem filter = Attributes == null ? null : Attributes.GetFilter(new Path());
        if (!activeOnly && filter == null)
            return Condition;
        var result = new DependencyBuilder();
        result.Add(Condition);
        result.Add(filter);
        if (!activeOnly)
            return result;
        if (definition.FindField("IsActive") != null)
            result.Add(new BinaryExpression(new Schema.FieldDescriptor("IsActive"), new ArrayValue(true)));
        else
        {
            DateTime today = DateTime.Today;
            if (definition.FindField("DateBegin") != null)
            {
                var begin = new DependencyBuilder(QueryOperator.Or);
                begin.Add(new BinaryExpression(new Schema.FieldDescriptor("DateBegin"), new ArrayValue((object)null)));
                begin.Add(new BinaryExpression(new Schema.FieldDescriptor("DateBegin"), new ArrayValue(today), OperatorKind.LessOrEqual));
                result.Add(begin);
            }
            if (definition.FindField("DateEnd") != null)
            {
                var end = new DependencyBuilder(QueryOperator.Or);
                end.Add(new BinaryExpression(new Schema.FieldDescriptor("DateEnd"), new ArrayValue((object)null)));
                end.Add(new BinaryExpression(new Schema.FieldDescriptor("DateEnd"), new ArrayValue(today), OperatorKind.GreaterOrEqual));
                result.Add(end);
            }
        }
        return result;
    }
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

using System;
using System.Collections.Generic;
using System.Linq;
using App.Collections;
using d3d9f5df1732485dafa3fc5b775ac2cb;
using EntityFactories;
using NodeCollections;
using NodeFlags;

/// <summary>
/// A query for the records of a data object (DataQuery) that meet a filter, read on the server in
/// the query's order (at most Top of them); the keys of the selection are read with them.
/// </summary>
public class EntityQuery : DataQuery, IParameterStore
{
    private readonly List<ArgumentValue> order = new List<ArgumentValue>();
    private BindingResult selection = new BindingResult();

    public EntityQuery(string dataName) : base(dataName)
    {
    }

    public EntityQuery(string dataName, ArgumentValue filter) : this(dataName)
    {
        Filter = filter;
    }

    public ArgumentValue Filter { get; set; }

    /// <summary>The keys (columns, references, child sets) read with each record.</summary>
    public BindingResult GetSelection()
    {
        return selection;
    }

    void IParameterStore.SetTableName(string name)
    {
        SetEntityName(name);
    }

    void IParameterStore.AddOrderBy(ArgumentValue key)
    {
        order.Add(key);
    }

    /// <summary>The keys the records are sorted by (ascending, in turn) when they are read.</summary>
    public List<ArgumentValue> SortFields()
    {
        return order;
    }

    /// <summary>Reads the records (as Execute).</summary>
    public AccountStateCollection Fetch()
    {
        return Execute();
    }

    /// <summary>Reads the records.</summary>
    public new AccountStateCollection Execute()
    {
        if (string.IsNullOrEmpty(EntityName))
            throw new InvalidOperationException("The query names no data object.");
        if (Filter != null)
            Condition = (PriteTra.Expression.Lexem)Filter.ToOption();
        foreach (ArgumentValue key in order)
            SortBy(key.ToOption());
        order.Clear();
        var result = new AccountStateCollection();
        foreach (EntityRecord record in base.Execute())
        {
            foreach (ArgumentValue key in selection)
                key.GetValue(record);
            result.Add(record);
        }
        return result;
    }

    /// <summary>The values of the selection's keys, one row per record.</summary>
    ValueTable IParameterStore.Load()
    {
        List<ArgumentValue> keys = selection.ToList();
        return new ValueTable(Execute().Select(record => keys.Select(key => key.GetValue(record)).ToArray()).ToList());
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using App.Collections;
using ClientQueries;
using EntityFactories;
using NodeCollections;
using NodeFlags;

/// <summary>
/// A query for the records of a data object (DataQuery) that meet a filter, read on the server in
/// the query's order (at most Top of them); the keys of the selection are read with them.
/// The query goes to the server by value.
/// </summary>
[Serializable]
public class EntityQuery : DataQuery, IParameterStore
{
    private readonly List<ArgumentValue> order = new List<ArgumentValue>();
    private BindingResult selection = new BindingResult();

    /// <summary>A query whose data object is named later (IParameterStore.SetTableName).</summary>
    public EntityQuery()
    {
    }

    public EntityQuery(string dataName) : base(dataName)
    {
    }

    public EntityQuery(string dataName, ArgumentValue filter) : this(dataName)
    {
        Filter = filter;
    }

    public ArgumentValue Filter { get; set; }

    /// <summary>Conditions each record must give the value at the same position of FilterValues for (true when missing), or null.</summary>
    public CriterionList Filters { get; set; }

    /// <summary>The values the Filters must give, one per filter.</summary>
    public System.Collections.ArrayList FilterValues { get; set; }

    ArgumentValue IParameterStore.Criteria
    {
        get { return Filter; }
        set { Filter = value; }
    }

    /// <summary>The columns read into each record (as GetSelection); their Order sorts the records.</summary>
    public BindingResult GetColumns()
    {
        return selection;
    }

    /// <summary>Sets the columns read into each record.</summary>
    public void SetBinding(BindingResult binding)
    {
        selection = binding ?? new BindingResult();
    }

    /// <summary>The keys (columns, references, child sets) read with each record.</summary>
    /// <summary>Sets the keys read with each record (as SetIncludes).</summary>
    public void SetSelection(BindingResult selection)
    {
        SetIncludes(selection);
    }

    /// <summary>True: each record once in the result (a record joined in twice is dropped).</summary>
    public bool Distinct { get; set; }

    public BindingResult GetSelection()
    {
        return selection;
    }

    public BindingResult Includes()
    {
        return selection;
    }

    /// <summary>Sets the keys read with each record (a path that starts with a DepthArgument is read for the records below each one too).</summary>
    public void SetIncludes(BindingResult includes)
    {
        selection = includes ?? new BindingResult();
    }

    /// <summary>False: the keys that name child sets are not read ahead (only columns and references are).</summary>
    public bool LoadChildren { get; set; } = true;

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
        ArgumentValue condition = Filter;
        if (Filters != null && Filters.Count > 0)
        {
            var all = new FilterBuilder(ParameterKind.And);
            all.Add(Filter);
            for (int i = 0; i < Filters.Count; i++)
                all.Add(new CommandBinding(Filters[i], new ValueHolder(FilterValues != null && i < FilterValues.Count ? FilterValues[i] : (object)true)));
            condition = all;
        }
        if (condition != null)
            Condition = (PriteTra.Expression.Lexem)condition.ToOption();
        if (selection.Order != null)
            foreach (ArgumentValue key in selection.Order.Items)
                SortBy(key.ToOption());
        foreach (ArgumentValue key in order)
            SortBy(key.ToOption());
        order.Clear();
        var result = new AccountStateCollection();
        foreach (EntityRecord record in base.Execute())
        {
            foreach (ArgumentValue key in selection)
                ReadAhead(record, key);
            if (ReadOnly && record is NodeInterop.AccountState)
                ((NodeInterop.AccountState)record).IsReadOnly = true;
            if (Distinct && result.Exists(r => EntityRecord.AreEqual(r, record)))
                continue;
            result.Add(record);
        }
        return result;
    }

    /// <summary>Reads a key of the selection for the record (and, for a path that starts with a depth, for the records below it).</summary>
    private void ReadAhead(EntityRecord record, ArgumentValue key)
    {
        // BindingMode.Everything alone names the record's own columns, which are read with it.
        if (NodeKinds.BindingMode.Everything.Equals(key))
            return;
        var path = key as Collections2.ArgumentList;
        var depth = path != null && path.GetCount() > 1 ? path.Items[0] as DepthArgument : null;
        if (depth == null)
        {
            if (LoadChildren || !NamesChildSet(record, key))
                key.GetValue(record);
            return;
        }
        ReadAhead(record, new Collections2.ArgumentList(path.Items.Skip(1).ToArray()), depth.Depth);
    }

    private void ReadAhead(EntityRecord record, ArgumentValue key, int levels)
    {
        if (LoadChildren || !NamesChildSet(record, key))
            key.GetValue(record);
        if (levels <= 1 || !LoadChildren)
            return;
        foreach (Fields.DataField field in record.GetFields())
        {
            var set = field as PlanValueSmoSet;
            if (set != null && !set.Definition.Computed && string.Equals(DataSources.DataSourceProvider.NormalizeName(set.Definition.Target), DataSources.DataSourceProvider.NormalizeName(record.GetDataName()), StringComparison.OrdinalIgnoreCase))
                foreach (EntityRecord child in set)
                    ReadAhead(child, key, levels - 1);
        }
    }

    /// <summary>True when the key (or the first key of the path) is a child set of the record.</summary>
    private static bool NamesChildSet(EntityRecord record, ArgumentValue key)
    {
        var path = key as Collections2.ArgumentList;
        var column = (path != null ? path.Items[0] : key) as NodeKinds.BindingMode;
        if (column == null)
            return false;
        foreach (Fields.DataField field in record.GetFields())
            if (field is PlanValueSmoSet && string.Equals(field.Name, column.Column, StringComparison.OrdinalIgnoreCase))
                return true;
        return false;
    }

    /// <summary>
    /// The records a process was started on (the Object of its head process: a record or a list of
    /// them) that are of type T and that the filter accepts (null: all), each once.
    /// </summary>
    public static List<T> GetTopList<T>(VCLib.Common.Process process, Predicate<T> filter) where T : EntityRecord
    {
        object target = process.GetHeadProcess().Object;
        System.Collections.IEnumerable items = target is EntityRecord ? new[] { target } : target as System.Collections.IEnumerable ?? new object[0];
        return items.OfType<T>().Where(record => filter == null || filter(record)).Distinct().ToList();
    }

    /// <summary>The values of the selection's keys, one row per record.</summary>
    ValueTable IParameterStore.Load()
    {
        List<ArgumentValue> keys = selection.ToList();
        return new ValueTable(Execute().Select(record => keys.Select(key => key.GetValue(record)).ToArray()).ToList());
    }
}

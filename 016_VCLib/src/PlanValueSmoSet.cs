using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DataObjects;
using EntityFactories;

/// <summary>
/// The child records of a record (a one-to-many set): the records of the target data object
/// whose link column points at the owner. Loaded on first use; saved with the owner.
/// </summary>
[Serializable]
public class PlanValueSmoSet : Fields.DataField, IEnumerable<EntityRecord>
{
    private EntityCollection items;
    private readonly List<EntityRecord> removed = new List<EntityRecord>();

    public PlanValueSmoSet(EntityRecord owner, FieldDefinition definition) : base(owner, definition) { }

    public override object Value
    {
        get { return this; }
        set { throw new InvalidOperationException("A child set is changed through AddNew and Remove."); }
    }

    internal override object RawValue
    {
        get { return items; }
        set { items = value == null ? null : new EntityCollection((IEnumerable<EntityRecord>)value); }
    }

    internal EntityCollection Items
    {
        get
        {
            if (items == null)
                items = Owner.IsNew || Definition.Computed ? new EntityCollection() : new EntityCollection(Owner.GetContext().SelectBy(Definition.Target, Definition.LinkField, Owner.PrimaryKey));
            if (Definition.Computed && !Computing)
            {
                items.Clear();
                Compute();
            }
            return items;
        }
    }

    /// <summary>Reads the set with only the children that meet the condition, unless it is read already.</summary>
    internal void LoadFiltered(PriteTra.Expression.Lexem filter)
    {
        if (items != null || Owner.IsNew || Definition.Computed)
            return;
        var condition = new DependencyBuilder();
        condition.Add(new BinaryExpression(new Schema.FieldDescriptor(Definition.LinkField), new ArrayValue(Owner.PrimaryKey)));
        condition.Add(filter);
        var query = new DataQuery(Definition.Target, condition);
        query.Context = Owner.GetContext();
        items = query.Execute();
    }

    internal bool IsLoaded { get { return items != null; } }
    internal List<EntityRecord> Removed { get { return removed; } }

    public int Count { get { return Items.Count; } }

    /// <summary>The set's own list (a computed set is filled through it; the records keep their links).</summary>
    public EntityCollection GetSmoList()
    {
        return Items;
    }

    public EntityRecord this[int index] { get { return Items[index]; } }

    /// <summary>Creates a new child record linked to the owner and adds it to the set.</summary>
    public EntityRecord AddNew()
    {
        EntityRecord child = Owner.GetContext().Create(Definition.Target, true);
        Add(child);
        return child;
    }

    public void Add(EntityRecord child)
    {
        child.GetFields()[Definition.LinkField].SetValue(Owner);
        // A record already in the set stays there once.
        if (!Items.Contains(child))
            Items.Add(child);
        IsChanged = true;
    }

    public bool Remove(EntityRecord child)
    {
        if (!Items.Remove(child))
            return false;
        var state = child as NodeInterop.AccountState;
        if (state != null)
            state.MarkDeleted();
        if (!child.IsNew)
            removed.Add(child);
        IsChanged = true;
        return true;
    }

    /// <summary>Removes every record from the set (as Remove on each: stored ones are deleted when the owner is saved).</summary>
    public void Clear()
    {
        foreach (EntityRecord child in Items.ToArray())
            Remove(child);
    }

    /// <summary>
    /// Deletes every record of the set now, through its data context (in the running transaction
    /// when there is one); the loaded child sets of each record are deleted before it. The set is
    /// empty afterwards.
    /// </summary>
    public void Delete()
    {
        foreach (EntityRecord child in Items.ToArray())
        {
            foreach (Fields.DataField field in child.GetFields())
            {
                var set = field as PlanValueSmoSet;
                if (set != null && set.IsLoaded && !set.Definition.Computed)
                    set.Delete();
            }
            child.GetContext().Delete(child);
            Items.Remove(child);
        }
    }

    public EntityRecord FindByKey(object key)
    {
        foreach (EntityRecord child in Items)
            if (Equals(child.PrimaryKey, key))
                return child;
        return null;
    }

    /// <summary>The first child whose value at the path equals the value (a record compares by its key).</summary>
    public EntityRecord FindByKey(object value, PriteTra.Expression.Path path)
    {
        object key = PriteTra.Expression.Lexem.AsValue(value);
        foreach (EntityRecord child in Items)
            if (Equals(PriteTra.Expression.Lexem.AsValue(child.GetFieldValue(path)), key))
                return child;
        return null;
    }

    /// <summary>The position of the record in the set (-1 when it is not in it).</summary>
    public int IndexOf(EntityRecord child)
    {
        return Items.IndexOf(child);
    }

    /// <summary>Removes the record at the position (as Remove).</summary>
    public void RemoveAt(int index)
    {
        Remove(Items[index]);
    }

    /// <summary>The records of the set.</summary>
    public EntityCollection GetItems()
    {
        return Items;
    }

    /// <summary>Sorts the children ascending by the values at the keys, the first key first (empty values first).</summary>
    /// <summary>The set as it is shown: its records in the set's order (SetOrder sorts it).</summary>
    public PlanValueSmoSet GetView()
    {
        return this;
    }

    /// <summary>Puts the records in the order of the keys (Sort).</summary>
    public void SetOrder(CriterionList keys)
    {
        Sort(keys);
    }

    public void Sort(CriterionList keys)
    {
        var ordered = Items.OrderBy(record => 0);
        foreach (NodeFlags.ArgumentValue key in keys)
        {
            NodeFlags.ArgumentValue current = key;
            ordered = ordered.ThenBy(record => current.GetValue(record), CriterionComparer.Instance);
        }
        List<EntityRecord> sorted = ordered.ToList();
        Items.Clear();
        Items.AddRange(sorted);
    }

    /// <summary>Orders the values of a sort key: empty values first, then by their own order.</summary>
    private class CriterionComparer : IComparer<object>
    {
        public static readonly CriterionComparer Instance = new CriterionComparer();

        public int Compare(object x, object y)
        {
            bool xEmpty = x == null || x is DBNull;
            bool yEmpty = y == null || y is DBNull;
            if (xEmpty || yEmpty)
                return xEmpty == yEmpty ? 0 : (xEmpty ? -1 : 1);
            var record = x as EntityRecord;
            if (record != null)
                return Comparer<object>.Default.Compare(record.PrimaryKey, ((EntityRecord)y).PrimaryKey);
            return Comparer<object>.Default.Compare(x, y);
        }
    }

    /// <summary>Sorts the children ascending by the keys.</summary>
    public void Sort(ExpressionList keys)
    {
        Items.Sort(keys);
    }

    public IEnumerator<EntityRecord> GetEnumerator()
    {
        return Items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

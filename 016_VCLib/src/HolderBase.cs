using System;
using System.Collections.Generic;
using System.Linq;
using DataAccess;
using EntityFactories;

/// <summary>
/// A process component that keeps the records of one data object (sName) cached, by key.
/// GetCache().Refresh() reloads them.
/// </summary>
public abstract class HolderBase<TKey, T> : ProcessHolderBase where T : EntityRecord
{
    private List<T> items;
    private Dictionary<TKey, T> byKey;

    /// <summary>The data object the holder keeps.</summary>
    protected string sName;
    /// <summary>The data context the holder reads from (the current one when null).</summary>
    protected DataContext Ddef;
    /// <summary>How many rows a select made for the holder's callers gives at most (0 = all); the holder's own cache holds every record.</summary>
    protected int _defaultSelectTop;

    /// <summary>The attributes read with the records.</summary>
    protected virtual AttributeSet CreateFilter()
    {
        return new AttributeSet();
    }

    protected virtual TKey GetKey(T record)
    {
        return (TKey)record.PrimaryKey;
    }

    public List<T> GetItems()
    {
        lock (this)
        {
            if (items == null)
            {
                var query = new DataQuery(sName) { Context = Ddef ?? DataContext.Current };
                query.SetAttributes(CreateFilter());
                items = query.Execute().Cast<T>().ToList();
                byKey = new Dictionary<TKey, T>();
                foreach (T item in items)
                    byKey[GetKey(item)] = item;
            }
            return items;
        }
    }

    public T GetItem(TKey key)
    {
        GetItems();
        T item;
        return byKey.TryGetValue(key, out item) ? item : null;
    }

    public HolderBase<TKey, T> GetCache()
    {
        return this;
    }

    public void Refresh()
    {
        lock (this)
            items = null;
    }

    protected override void ResetState()
    {
        Refresh();
    }
}

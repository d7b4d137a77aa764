using System;
using System.Collections;
using System.Collections.Generic;
using NodeFlags;

/// <summary>
/// Keys (columns or paths) in order: the keys a list is sorted by, or the columns a list shows.
/// </summary>
[Serializable]
public class CriterionList : IEnumerable<ArgumentValue>
{
    private readonly List<ArgumentValue> items = new List<ArgumentValue>();

    public CriterionList()
    {
    }

    public CriterionList(params ArgumentValue[] values)
    {
        foreach (ArgumentValue value in values)
            Add(value);
    }

    public void Add(ArgumentValue value)
    {
        if (value == null)
            throw new ArgumentNullException("value");
        items.Add(value);
    }

    public int Count
    {
        get { return items.Count; }
    }

    public ArgumentValue this[int index]
    {
        get { return items[index]; }
    }

    public IEnumerator<ArgumentValue> GetEnumerator()
    {
        return items.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

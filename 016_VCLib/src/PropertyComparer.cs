using System;
using System.Collections;
using System.Collections.Generic;
using EntityFactories;
using PriteTra.Expression;

/// <summary>
/// Orders records by the value of a column or path (nulls first), ascending or descending.
/// </summary>
public class PropertyComparer : IComparer, IComparer<EntityRecord>
{
    private readonly ConfigOption column;
    private readonly bool descending;

    public PropertyComparer(ConfigOption column, bool descending)
    {
        this.column = column;
        this.descending = descending;
    }

    public int Compare(EntityRecord x, EntityRecord y)
    {
        object a = Lexem.AsValue(x.GetFieldValue(column)), b = Lexem.AsValue(y.GetFieldValue(column));
        int order = a == null ? (b == null ? 0 : -1) : b == null ? 1 : Comparer.DefaultInvariant.Compare(a, b);
        return descending ? -order : order;
    }

    int IComparer.Compare(object x, object y)
    {
        return Compare((EntityRecord)x, (EntityRecord)y);
    }
}

using System.Collections.Generic;
using EntityFactories;

/// <summary>
/// Sorting of record lists by columns or paths.
/// </summary>
public static class RecordListExtensions
{
    /// <summary>Sorts the records in place, ascending by the values of the keys in turn.</summary>
    public static void Sort(this List<EntityRecord> records, ExpressionList keys)
    {
        records.Sort((x, y) =>
        {
            foreach (ConfigOption key in keys)
            {
                int order = new PropertyComparer(key, false).Compare(x, y);
                if (order != 0)
                    return order;
            }
            return 0;
        });
    }
}

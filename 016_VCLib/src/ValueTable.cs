using System.Collections;
using System.Collections.Generic;

/// <summary>
/// The rows a query read: one array of column values per row, in the order of the query's
/// columns.
/// </summary>
public class ValueTable : IEnumerable<object[]>
{
    private readonly List<object[]> rows;

    public ValueTable(List<object[]> rows)
    {
        this.rows = rows ?? new List<object[]>();
    }

    public int Count
    {
        get { return rows.Count; }
    }

    public object GetValue(int row, int column)
    {
        return rows[row][column];
    }

    public IEnumerator<object[]> GetEnumerator()
    {
        return rows.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

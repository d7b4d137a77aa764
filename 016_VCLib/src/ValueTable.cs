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

    /// <summary>The value at the row and column, or null when the table has fewer rows (a DBNull as null).</summary>
    public object GetResult(int row, int column)
    {
        if (row >= rows.Count)
            return null;
        object value = rows[row][column];
        return value is System.DBNull ? null : value;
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

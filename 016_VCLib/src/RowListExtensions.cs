using System;
using System.Collections.Generic;

/// <summary>The rows a request gives (DataRequest.Execute).</summary>
public static class RowListExtensions
{
    /// <summary>The value in the row and column (null for a database null).</summary>
    public static object GetValue(this List<object[]> rows, int row, int column)
    {
        object value = rows[row][column];
        return value is DBNull ? null : value;
    }
}

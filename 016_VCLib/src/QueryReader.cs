using System;
using System.Collections.Generic;
using System.Data;

/// <summary>Reads the rows of a request forward, as a data reader (nulls come as DBNull).</summary>
public class QueryReader : IDisposable
{
    private readonly DataRequest request;
    private DataTableReader reader;

    /// <summary>The request and the data context it runs in (null: the current one).</summary>
    public QueryReader(DataRequest request, DataAccess.DataContext context)
    {
        this.request = request;
        if (context != null)
            request.Context = context;
    }

    /// <summary>Runs the request; the token is not used (no cancellation).</summary>
    public IDataReader ExecuteReader(object cancellation)
    {
        var table = new DataTable();
        for (int i = 0; i < request.Fields.Count; i++)
            table.Columns.Add("c" + i, typeof(object));
        foreach (object[] row in request.Execute())
            table.Rows.Add(Array.ConvertAll(row, v => v ?? DBNull.Value));
        reader = table.CreateDataReader();
        return reader;
    }

    public void Dispose()
    {
        if (reader != null)
            reader.Dispose();
    }
}

using System;
using System.Configuration;
using System.Data;
using System.Threading;
using DataAccess;
using Npgsql;

/// <summary>
/// Reads the rows of a query as a data reader: a DataRequest gives one column per element of its
/// Fields (DBNull for null), a DataQuery the stored columns of its records. It reads in the running
/// transaction when there is one, else over its own connection (a read-only transaction at the
/// query's isolation level), which Dispose closes.
/// </summary>
public class QueryExecutor : IDisposable
{
    private readonly ExpressionHolder query;
    private readonly string connectionName;
    private NpgsqlConnection connection;
    private NpgsqlTransaction transaction;
    private NpgsqlCommand command;
    private NpgsqlDataReader reader;
    private CancellationTokenRegistration cancellation;

    /// <summary>The query runs on the server's database (connectionName null) or on the named connection string of the configuration.</summary>
    public QueryExecutor(ExpressionHolder query, string connectionName)
    {
        this.query = query;
        this.connectionName = connectionName;
    }

    /// <summary>Runs the query; cancelling the token cancels the command.</summary>
    public IDataReader ExecuteReader(CancellationToken? token)
    {
        if (token.HasValue)
            token.Value.ThrowIfCancellationRequested();
        var running = (NpgsqlTransaction)VCLib.Common.TransactionManager.Current;
        if (running == null || connectionName != null)
        {
            connection = new NpgsqlConnection(ConnectionString());
            connection.Open();
            transaction = connection.BeginTransaction(query.IsolationLevel);
        }
        var builder = new SqlQueryBuilder(transaction != null ? connection : running.Connection);
        command = query is DataQuery ? builder.BuildSelect((DataQuery)query) : builder.BuildRequest((DataRequest)query);
        command.Transaction = transaction ?? running;
        if (token.HasValue)
            cancellation = token.Value.Register(command.Cancel);
        reader = command.ExecuteReader();
        return reader;
    }

    private string ConnectionString()
    {
        if (connectionName != null)
            return ConfigurationManager.ConnectionStrings[connectionName].ConnectionString;
        if (VCLib.Common.DatabaseAccess.ConnectionString != null)
            return VCLib.Common.DatabaseAccess.ConnectionString;
        return ((SqlDataProvider)DataContext.Current.Provider).ConnectionString;
    }

    public void Dispose()
    {
        cancellation.Dispose();
        if (reader != null)
            reader.Dispose();
        if (command != null)
            command.Dispose();
        if (transaction != null)
            transaction.Dispose();
        if (connection != null)
            connection.Dispose();
        reader = null;
        command = null;
        transaction = null;
        connection = null;
    }
}

using System;
using Npgsql;
using SqlDialects;

namespace Caldanix.Tests
{
    /// <summary>
    /// A fresh PostgreSQL database for one test, dropped afterwards.
    /// </summary>
    sealed class TestDatabase : IDisposable
    {
        readonly SqlDialect dialect = SqlDialect.CreateDialect("POSTGRE");

        public TestDatabase()
        {
            Name = "caldanix_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            dialect.CreateDatabase(TestSettings.PgHost, Name, TestSettings.PgUser, TestSettings.PgPassword, false, "C.UTF-8");
        }

        public string Name { get; private set; }

        public string ConnectionString
        {
            get { return string.Format("Host={0};Database={1};Username={2};Password={3}", TestSettings.PgHost, Name, TestSettings.PgUser, TestSettings.PgPassword); }
        }

        public NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        public void Dispose()
        {
            NpgsqlConnection.ClearAllPools();
            dialect.DropDatabase(TestSettings.PgHost, Name, TestSettings.PgUser, TestSettings.PgPassword, false);
        }
    }
}

/*
 * Supplies the PostgreSQL parts of SqlDialect: parameters prefixed with a colon, an anonymous DO
 * block for conditional statements, catalog queries, database creation with UTF-8 encoding,
 * extension setup and Npgsql connections. ServerName is carried as "host:port". CreateConnection
 * splits it apart and ParseConnectionString rebuilds it, so a parsed connection string can be
 * reconnected to the admin database.
 */
using DBUtils;
using ConnectionModels;
using SqlDialects;
using Npgsql;
using System.Data;

namespace PostgreSqlDialects
{
	internal class PostgreSqlDialect : SqlDialect
	{
		public override string DialectName()
		{
			return "POSTGRE";
		}

		public override string ParameterPrefix()
		{
			return ":";
		}

		/// <summary>
		/// Plain PostgreSQL SQL has no IF, so the check is wrapped in a DO block. The placeholders
		/// mean the same as in the SQL Server template, and {2} and {3} get their own terminating
		/// semicolons.
		/// </summary>
		public override string ExistsTemplate()
		{
			return "do\r\n" +
				"$$\r\n" +
				"begin\r\n" +
				"\tif exists (select * from {0} where {1})\r\n" +
				"\tthen\r\n" +
				"\t\t{2};\r\n" +
				"\telse\r\n" +
				"\t\t{3};\r\n" +
				"\tend if;\r\n" +
				"end\r\n" +
				"$$;\r\n";
		}

		public override string AdminDatabase()
		{
			return "postgres";
		}

		public override string DatabaseExistsQuery()
		{
			return "SELECT count(*) FROM pg_catalog.pg_database WHERE datname='{0}'";
		}

		public override string KillSessionsScript()
		{
			// Terminates every backend attached to database {0} except the one running this
			// statement.
			return
            @"SELECT pg_terminate_backend(pg_stat_activity.pid) FROM pg_stat_activity WHERE pg_stat_activity.datname = '{0}' AND pid <> pg_backend_pid();";
		}

		public override string DropDatabaseScript()
		{
			return "DROP DATABASE \"{0}\";";
		}

		public override string CreateDatabaseScript()
		{
			// {1} fills both LC_COLLATE and LC_CTYPE. Building from template0 lets the encoding
			// and locale differ from the server's template1.
			return
            "CREATE DATABASE \"{0}\"  " +
            "WITH OWNER = postgres " +
            "ENCODING = 'UTF-8' " +
            "TABLESPACE = pg_default " +
            "LC_COLLATE = '{1}' " +
            "LC_CTYPE = '{1}' " +
            "CONNECTION LIMIT = -1  " +
            "TEMPLATE template0;";
		}

		public override string DefaultCollation()
		{
			return "Russian_Russia";
		}

		public override string PostCreateScript()
		{
            // SqlDialect.CreateDatabase runs this on a connection to the new database, because
            // extensions are installed per database. IF NOT EXISTS makes running it again
            // harmless.
            return
            "CREATE EXTENSION IF NOT EXISTS \"uuid-ossp\";" + // uuid generation
		    "CREATE EXTENSION IF NOT EXISTS \"pgcrypto\";" + // crypt functions
		    "CREATE EXTENSION IF NOT EXISTS \"xml2\";"; // parse xml
		}

		public override IDbConnection CreateConnection(string connectionString)
		{
			return new NpgsqlConnection(connectionString);
		}

		public override IDbConnection CreateConnection(string serverName, string databaseName, string userName, string password, bool integratedSecurity)
		{
			// For example, "db1:5433" gives num 3, port 5433 and server "db1". With "db1" there is
			// no colon, so the port defaults to 5432. ":5433" or "db1:abc" also fall back to 5432
			// and keep the whole text as the host. integratedSecurity is not used here.
			int num = (serverName ?? string.Empty).IndexOf(':');
			if (num <= 0 || !int.TryParse(serverName.Substring(num + 1), out int port))
			{
				port = 5432;
			}
			else
			{
				serverName = serverName.Substring(0, num);
			}
			// CommandTimeout allows 1200 seconds per command, and Timeout allows 15 seconds to
			// connect.
			return new NpgsqlConnection(
                string.Format("Server={0};Port={1};Database={2};User Id={3};Password={4};CommandTimeout=1200;Timeout=15;", serverName, port, databaseName, userName, password)
            );
		}

		protected override ConnectionModels.ConnectionInfo ParseConnectionString(string connectionString)
		{
			NpgsqlConnectionStringBuilder npgsqlConnectionStringBuilder = new NpgsqlConnectionStringBuilder(connectionString);
			// A non-empty Host gets ":" and the port appended, as in "db1:5432". A null or empty
			// Host is kept as it is. IntegratedSecurity stays false.
			return new ConnectionInfo
			{
				DatabaseName = npgsqlConnectionStringBuilder.Database,
				UserName = npgsqlConnectionStringBuilder.Username,
				Password = npgsqlConnectionStringBuilder.Password,
				ServerName = string.IsNullOrEmpty(npgsqlConnectionStringBuilder.Host) ? npgsqlConnectionStringBuilder.Host : npgsqlConnectionStringBuilder.Host + ":" + npgsqlConnectionStringBuilder.Port
			};
		}
	}
}

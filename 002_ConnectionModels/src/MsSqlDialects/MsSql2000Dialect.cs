    /*
     * Supplies the SQL Server parts of SqlDialect: parameters prefixed with @, T-SQL templates,
     * the master database as the target for server-level work, and SqlClient connections.
     * SqlDialect's existence, create and drop methods call these members and fill the {0} and {1}
     * placeholders with names it has already escaped. The connection-string overloads in
     * SqlDialect use ParseConnectionString to recover the server and credentials.
     */
    using DBUtils;
    using System.Data;
    using ConnectionModels;
    using System.Data.SqlClient;
    using SqlDialects;

    namespace MsSqlDialects {

        internal class MsSql2000Dialect : SqlDialects.SqlDialect {

            public override string DialectName() {
                return "MSSQL2000";
            }

            public override string ParameterPrefix() {
                return "@";
            }

            /// <summary>
            /// {0} is the table searched, {1} the where condition, {2} the statement run when a row
            /// matches, and {3} the statement run when none does.
            /// </summary>
            public override string ExistsTemplate() {
                return
                "if exists (select * from {0} where {1})\r\n" +
                "\t{2}\r\n" +
                "else\r\n" +
                "\t{3}";
            }

            public override string AdminDatabase() {
                return "master";
            }

            public override string DatabaseExistsQuery() {
                return "select count(*) from sysdatabases where name = '{0}'";
            }

            public override string KillSessionsScript() {
                return
                "DECLARE @kill varchar(8000) = '';\n" +
                "SELECT @kill = @kill + 'kill ' + CONVERT(varchar(5), spid) + ';'\n" +
                "FROM master..sysprocesses\n" +
                " WHERE dbid = db_id('{0}')\n" +
                "EXEC(@kill);";
            }

            public override string DropDatabaseScript() {
                return "DROP DATABASE [{0}]";
            }

            public override string CreateDatabaseScript() {
                // {1} goes in unquoted. For this dialect, SqlDialect.EscapeCollation allows only
                // letters, digits and underscores in it.
                return "CREATE DATABASE [{0}] COLLATE {1}";
            }

            public override string DefaultCollation() {
                return "Cyrillic_General_CI_AS";
            }

            /// <summary>
            /// Returning null makes SqlDialect.CreateDatabase skip its second connection to the new
            /// database.
            /// </summary>
            public override string PostCreateScript() {
                return null;
            }

            public override IDbConnection CreateConnection(string connectionString) {
                return new SqlConnection(connectionString);
            }

            /// <summary>
            /// integratedSecurity is formatted as True or False. The user id and password are still
            /// written into the string either way.
            /// </summary>
            public override IDbConnection CreateConnection(string serverName, string databaseName, string userName, string password, bool integratedSecurity) {
                return
				new SqlConnection(
					string.Format("server={0};database={1};user id={2};password={3};integrated security={4};persist security info=True;connection lifetime=500",
					serverName, databaseName, userName, password, integratedSecurity));
            }

            /// <summary>
            /// Maps DataSource, InitialCatalog, UserID, Password and IntegratedSecurity into
            /// ConnectionInfo, so SqlDialect can reconnect to master with the same server and
            /// credentials.
            /// </summary>
            protected override ConnectionModels.ConnectionInfo ParseConnectionString(string connectionString) {
                SqlConnectionStringBuilder sqlConnectionStringBuilder = new SqlConnectionStringBuilder(connectionString);
                return new ConnectionInfo() {
                    IntegratedSecurity = sqlConnectionStringBuilder.IntegratedSecurity,
                    DatabaseName = sqlConnectionStringBuilder.InitialCatalog,
                    UserName = sqlConnectionStringBuilder.UserID,
                    Password = sqlConnectionStringBuilder.Password,
                    ServerName = sqlConnectionStringBuilder.DataSource
                };
            }
        }

    }

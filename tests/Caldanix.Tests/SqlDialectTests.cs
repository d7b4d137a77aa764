using System;
using System.Data;
using System.IO;
using DBUtils;
using Metadata.Catalog;
using SqlDialects;
using Xunit;

namespace Caldanix.Tests
{
    public class SqlDialectTests
    {
        static string SampleSql(string dialect, StringDBType stringDbType = StringDBType.ANSI)
        {
            XmlDocumentWriter structure = XmlDocumentWriter.LoadFile(Path.Combine(TestSettings.RepoRoot, "001_DbStructure", "samples", "structure.xml"));
            return SqlDialect.CreateDialect(dialect, stringDbType).TransformXml(structure.ToXmlDocument());
        }

        [Fact]
        public void CreatesFillsAndDropsAPostgreSqlDatabase()
        {
            SqlDialect dialect = SqlDialect.CreateDialect("POSTGRE");
            string name = "caldanix_test_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string host = TestSettings.PgHost, user = TestSettings.PgUser, password = TestSettings.PgPassword;

            Assert.False(dialect.DatabaseExists(host, name, user, password, false));
            dialect.CreateDatabase(host, name, user, password, false, "C.UTF-8");
            try
            {
                Assert.True(dialect.DatabaseExists(string.Format("Host={0};Port=5432;Database={1};Username={2};Password={3}", host, name, user, password)));
                using (IDbConnection connection = dialect.CreateConnection(host + ":5432", name, user, password, false))
                {
                    connection.Open();
                    Assert.Equal(3L, Scalar(connection, "select count(*) from pg_extension where extname in ('uuid-ossp','pgcrypto','xml2')"));
                    Scalar(connection, SampleSql("POSTGRE"));
                    Scalar(connection, "insert into fies.\"MO\" (\"Code\") values ('M1'); insert into fies.\"PLAN_ITEM\" (\"MoId\") select \"Id\" from fies.\"MO\"");
                    Assert.Equal(0m, Scalar(connection, "select \"Amount\" from fies.\"PLAN_ITEM\""));
                    Scalar(connection, "delete from fies.\"MO\"");
                    Assert.Equal(0L, Scalar(connection, "select count(*) from fies.\"PLAN_ITEM\""));
                    Assert.ThrowsAny<Exception>(() => Scalar(connection, "insert into fies.\"MO\" (\"Code\") values ('M2'), ('M2')"));
                }
            }
            finally
            {
                dialect.DropDatabase(host, name, user, password, false);
            }
            Assert.False(dialect.DatabaseExists(host, name, user, password, false));
        }

        [Fact]
        public void GivesTheMsSqlTextForTheStructure()
        {
            string ansi = SampleSql("MSSQL2000");
            Assert.Contains("CREATE TABLE [fies].[MO] (", ansi);
            Assert.Contains("[Code] varchar(20) NOT NULL", ansi);
            Assert.Contains("[Amount] decimal(18,2) NOT NULL CONSTRAINT [DF_PLAN_ITEM_Amount] DEFAULT '0'", ansi);
            Assert.Contains("FOREIGN KEY ([MoId]) REFERENCES [fies].[MO] ([Id]) ON DELETE CASCADE;", ansi);
            Assert.Contains("[Code] nvarchar(20) NOT NULL", SampleSql("MSSQL2000", StringDBType.UNICODE));

            Assert.Throws<Exception>(() => SqlDialect.CreateDialect("postgre"));
        }

        static object Scalar(IDbConnection connection, string sql)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }
    }
}

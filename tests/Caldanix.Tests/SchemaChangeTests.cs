using System;
using System.Data;
using System.IO;
using System.Xml;
using DataSources;
using DBStructure;
using Npgsql;
using SchemaXmlExport;
using SqlDialects;
using Xunit;

namespace Caldanix.Tests
{
    public class SchemaChangeTests
    {
        const string Metadata = @"<Metadata>
  <Object Name='B2TEST.OWNER' Key='OwnerID'><Field Name='OwnerID' Kind='Id' /><Field Name='Code' Kind='Text' Length='20' Required='1' /></Object>
  <Object Name='B2TEST.ITEM' Key='ItemID'><Field Name='ItemID' Kind='Id' /><Field Name='Code' Kind='Text' Length='10' Required='1' />
    <Field Name='Amount' Kind='Amount' /><Field Name='Note' Kind='Text' /><Field Name='Owner' Kind='Link' Target='B2TEST.OWNER' /></Object>
</Metadata>";

        static void Run(NpgsqlConnection connection, XmlDocument changeXml)
        {
            using (var command = new NpgsqlCommand(SqlDialect.CreateDialect("POSTGRE").TransformXml(changeXml), connection))
                command.ExecuteNonQuery();
        }

        static long Count(NpgsqlConnection connection, string sql)
        {
            using (var command = new NpgsqlCommand(sql, connection))
                return (long)command.ExecuteScalar();
        }

        [Fact]
        public void ChangeXmlOfTheMetadataBecomesSqlThatPostgreSqlRuns()
        {
            DataSourceProvider.GetInstance().Load(XmlReader.Create(new StringReader(Metadata)));
            using (var database = new TestDatabase())
            using (NpgsqlConnection connection = database.Open())
            {
                using (var command = new NpgsqlCommand("CREATE SCHEMA \"B2TEST\"", connection))
                    command.ExecuteNonQuery();
                Run(connection, ChangeXmlBuilder.BuildTableXml("B2TEST.OWNER"));
                XmlDocument table = ChangeXmlBuilder.BuildTableXml("B2TEST.ITEM");
                Assert.Equal("varchar", table.SelectSingleNode("//Table/Columns/Column[@Name='Code']/@Type").Value);
                Assert.Equal("0", table.SelectSingleNode("//Table/Columns/Column[@Name='Code']/@IsNullable").Value);
                Run(connection, table);
                Assert.Equal(1L, Count(connection, "SELECT count(*) FROM information_schema.table_constraints WHERE table_name = 'ITEM' AND constraint_type = 'FOREIGN KEY'"));

                Run(connection, ChangeXmlBuilder.BuildAttributeXml("B2TEST.ITEM", "Owner", AttributeUpdType.DropAttribute));
                Run(connection, ChangeXmlBuilder.BuildAttributeXml("B2TEST.ITEM", "Note", AttributeUpdType.DropAttribute));
                Assert.Equal(3L, Count(connection, "SELECT count(*) FROM information_schema.columns WHERE table_name = 'ITEM'"));
                Assert.Equal(0L, Count(connection, "SELECT count(*) FROM information_schema.table_constraints WHERE table_name = 'ITEM' AND constraint_type = 'FOREIGN KEY'"));

                Run(connection, ChangeXmlBuilder.BuildAttributeXml("B2TEST.ITEM", "Note", AttributeUpdType.AddAttribute));
                Run(connection, ChangeXmlBuilder.BuildAttributesXml("B2TEST.ITEM", new[] { "Code" }, AttributeUpdType.CreateUniqueIndex));
                Assert.Equal(1L, Count(connection, "SELECT count(*) FROM information_schema.columns WHERE table_name = 'ITEM' AND column_name = 'Note'"));
                Count(connection, "INSERT INTO \"B2TEST\".\"ITEM\" (\"ItemID\", \"Code\") VALUES (gen_random_uuid(), 'A1') RETURNING 0::bigint");
                Assert.Throws<PostgresException>(() => Count(connection, "INSERT INTO \"B2TEST\".\"ITEM\" (\"ItemID\", \"Code\") VALUES (gen_random_uuid(), 'A1') RETURNING 0::bigint"));
                Assert.Throws<PostgresException>(() => Count(connection, "INSERT INTO \"B2TEST\".\"ITEM\" (\"ItemID\") VALUES (gen_random_uuid()) RETURNING 0::bigint"));
            }
        }
    }
}

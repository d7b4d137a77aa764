using System.IO;
using System.Xml;
using DatabaseXmlMerge;
using Metadata.Catalog;
using Metadata.Xml;
using Migrations.Constraints;
using Migrations.Tables;
using Schema.ForeignKeys;
using Schema.IndexColumns;
using Schema.Indexes;
using Schema.PrimaryKeys;
using Xunit;

namespace Caldanix.Tests
{
    public class DbStructureTests
    {
        static XmlDocumentWriter LoadSample()
        {
            return XmlDocumentWriter.LoadFile(Path.Combine(TestSettings.RepoRoot, "001_DbStructure", "samples", "structure.xml"));
        }

        [Fact]
        public void LoadsLooksUpAndSavesTheDatabasesXml()
        {
            XmlDocumentWriter structure = LoadSample();

            Assert.Equal(new object[] { "fies.MO", "fies.PLAN_ITEM" }, structure.GetTableNames().ToArray());
            Assert.Equal(new object[] { "fies.MO_LIST" }, structure.GetViewNames().ToArray());
            Assert.Equal(new object[] { "sp_GenerateNumber" }, structure.GetStoredProcedureNames().ToArray());
            Assert.Equal(new object[] { "code_t" }, structure.GetTypeNames().ToArray());
            Assert.Null(structure.GetFunctionNames());
            Assert.Same(structure.FindDatabase("fies"), structure.FindDatabaseByServerAndName("FIES", "LOCALHOST"));

            IndexStorage plan = structure.FindTable("fies.PLAN_ITEM");
            Assert.Equal("decimal", plan.FindColumn("amount").GetColumnType());
            Assert.Equal("0", plan.FindColumn("Amount").DefaultConstraint.DefaultValue);
            Assert.NotNull(plan.FindForeignKey("mo", "ID", "MoId"));
            Assert.Null(plan.FindForeignKey("MO", "Id", "Code"));
            Assert.Equal("Id", ((IndexColumn)plan.PrimaryKeyDefinition.Columns[0]).GetName());

            var saved = new StringWriter();
            using (XmlWriter writer = XmlWriter.Create(saved))
                structure.Save2(writer);
            XmlDocumentWriter reloaded = XmlDocumentWriter.ReadFrom(XmlReader.Create(new StringReader(saved.ToString())));
            Assert.Equal(structure.ToXmlDocument().OuterXml, reloaded.ToXmlDocument().OuterXml);
            Assert.Contains("<Index Name=\"IX_fies.PLAN_ITEM_MoId\" Clustered=\"0\" Unique=\"0\">", saved.ToString());
        }

        [Fact]
        public void ComparesKeysByColumnSetAndSortOrder()
        {
            PrimaryKey first = Key("PK_T", Column("A", "ASC"), Column("B", "ASC"));
            Assert.True(NamedElement.AreEquivalent(first, Key("PK_T", Column("B", "ASC"), Column("A", "ASC"))));
            Assert.False(NamedElement.AreEquivalent(first, Key("PK_T", Column("A", "DESC"), Column("B", "ASC"))));
            Assert.False(NamedElement.AreEquivalent(first, Key("PK_T", Column("A", "ASC"))));
            Assert.True(NamedElement.AreEquivalent(null, null));

            IndexStorage mo = LoadSample().FindTable("fies.MO");
            var unique = new ForeignKeyInfo();
            unique.SetName("UQ_MO_Code");
            unique.Columns.Add(Column("Code", "ASC"));
            Assert.NotNull(mo.FindUniqueConstraint(unique));
            Assert.True(mo.MatchesTable(new IndexStorage("mo", "FIES")));
        }

        [Fact]
        public void MergeAddsOnlyTheMissingElementsToACopy()
        {
            XmlDocument target = LoadSample().ToXmlDocument();
            XmlDocument source = LoadSample().ToXmlDocument();
            XmlElement extra = (XmlElement)source.SelectSingleNode("Databases/Database/Tables/Table").CloneNode(true);
            extra.SetAttribute("Name", "BANK");
            source.SelectSingleNode("Databases/Database/Tables").AppendChild(extra);

            XmlDocument merged = ListComparer.MergeDatabases(source, target);

            Assert.Equal(3, merged.SelectNodes("Databases/Database/Tables/Table").Count);
            Assert.Equal(2, target.SelectNodes("Databases/Database/Tables/Table").Count);
            Assert.Single(merged.SelectNodes("Databases/Database/Views/View"));
        }

        [Fact]
        public void NamesAreBuiltAndShortenedForTheServer()
        {
            string longName = ForeignKey.BuildForeignKeyName(new string('T', 40), "ColumnOfTheTables", "Id");
            Assert.Equal(64, longName.Length);
            Assert.Equal(longName.Substring(0, 63), ForeignKey.GetShortName(longName));
            Assert.Null(ForeignKey.GetShortName("FK_SHORT_Id"));
            Assert.Contains("ShortName=\"" + longName.Substring(0, 63) + "\"",
                new ForeignKey(longName, "T", "dbo", "Id", "C").ToXml(new XmlDocument()).OuterXml);

            var table = new IndexStorage("MO", "fies");
            var index = new Index { Unique = 1 };
            index.Columns.Add(Column("Code", "ASC"));
            table.AddIndex(index);
            Assert.Equal("UQ_fies.MO_Code", index.Name);
        }

        static IndexColumn Column(string name, string sorting)
        {
            var column = new IndexColumn { SortOrder = sorting };
            column.SetName(name);
            return column;
        }

        static PrimaryKey Key(string name, params IndexColumn[] columns)
        {
            var key = new PrimaryKey();
            key.SetName(name);
            key.Columns.AddRange(columns);
            return key;
        }
    }
}

/*
 * Models a foreign key from a column to a column of a referenced table, with cascade switches, and
 * maps it to and from a ForeignKey XML element. The full constructor records a short name when the
 * name is long. In drop mode the constructor keeps only the name, so ToXml writes just Name and
 * ShortName. FromXml reads the column, table and cascade attributes but sets neither the short
 * name nor drop mode. Static helpers build and shorten constraint names, and instance methods
 * match columns and test equivalence.
 */
using System;
using System.Xml;
using Metadata.Xml;
using DatabaseXmlMerge;
using DbStructure.Utils;

namespace Schema.ForeignKeys
{
    public class ForeignKey : NamedElement
    {
        // Switch for SQL statement ON DELETE CASCADE
        public int CascadeDelete;

        // Switch for SQL statement ON UPDATE CASCADE
        public int CascadeUpdate;

        /// <summary>
        /// Set only by the full constructor; when true the table and column fields stay null and
        /// ToXml omits them along with both cascade switches.
        /// </summary>
        private bool mIsForDrop;
        /// <summary>
        /// Stays null after FromXml and after the parameterless constructor, so only keys built
        /// with the full constructor can write ShortName.
        /// </summary>
        private string shortName;
        public string Column;

        public string Table;

        public string TableColumn;

        public string TableSchema;

        public ForeignKey()
        {
        }

        public ForeignKey(string name, string table, string tableSchema, string tableColumn, string column, bool isForDrop = false)
        {
            SetName(name);

            // A name of 64 characters or more gets a truncated short name, otherwise the short name is null
            shortName = GetShortName(name);
            if (!isForDrop)
            {
                Table = table;
                TableSchema = tableSchema;
                TableColumn = tableColumn;
                Column= column;
            }

            mIsForDrop = isForDrop;
        }

        public static ForeignKey FromXml(XmlNode fkListEntry)
        {
            if (fkListEntry == null || fkListEntry.Name != "ForeignKey")
            {
                return null;
            }

            // read the attributes
            var result = new ForeignKey();

            result.SetName(ReadString(fkListEntry, "Name"));
            result.Column = ReadString(fkListEntry, "Column");
            result.Table = ReadString(fkListEntry, "Table");
            result.TableSchema = ReadString(fkListEntry, "TableSchema");
            result.TableColumn = ReadString(fkListEntry, "TableColumn");

            // Both cascade switches stay 0 when their attributes are missing or empty, and
            // non-numeric text makes Int32.Parse throw; the same local is reused for
            // CascadeUpdate.
            var iCascadeDelete = ReadString(fkListEntry, "CascadeDelete");
            if (iCascadeDelete != null && iCascadeDelete.Length > 0)
            {
                result.CascadeDelete = Int32.Parse(iCascadeDelete);
            }

            iCascadeDelete = ReadString(fkListEntry, "CascadeUpdate");
            if (iCascadeDelete != null && iCascadeDelete.Length > 0)
            {
                result.CascadeUpdate = Int32.Parse(iCascadeDelete);
            }

            return result;
        }

        public override string TagName() { return "ForeignKey"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode node = doc.CreateElement("ForeignKey");
            WriteString(node, "Name", GetName());

            // A long name also gets its truncated short name saved
            if (shortName != null)
            {
                WriteString(node, "ShortName", shortName);
            }

            if (!mIsForDrop)
            {
                WriteString(node, "Column", Column);
                WriteString(node, "Table", Table);
                WriteString(node, "TableSchema", TableSchema);
                WriteString(node, "TableColumn", TableColumn);
                WriteString(node, "CascadeDelete", CascadeDelete);
                WriteString(node, "CascadeUpdate", CascadeUpdate);
            }

            return node;
        }

        /// <summary>
        /// Pairs Table, TableColumn and Column with the arguments in that order and passes both
        /// arrays to ListComparer.AllEqualIgnoreCase; TableSchema plays no part in the match.
        /// </summary>
        public bool ColumnsMatch(string table, string tableColumn, string column)
        {
            string[] strArrayIndex = { Table, TableColumn, Column };
            string[] strArrayVal = { table, tableColumn, column };
            return ListComparer.AllEqualIgnoreCase(strArrayIndex, strArrayVal);
        }

        /// <summary>
        /// TableSchema and the short name are not compared; the cast throws if the argument is not
        /// a ForeignKey.
        /// </summary>
        public override bool IsEquivalentTo(NamedElement fk)
        {
            var fkInfo = (ForeignKey)fk;
            return
                GetName() == fkInfo.GetName() && Table == fkInfo.Table &&
                TableColumn == fkInfo.TableColumn && Column == fkInfo.Column &&
                CascadeDelete == fkInfo.CascadeDelete && CascadeUpdate == fkInfo.CascadeUpdate;
        }

        /// <summary>
        /// The prefix, table and source column are upper-cased together, but the referenced column
        /// is not: ("Orders", "custId", "Id") gives FK_ORDERS_CUSTID_Id.
        /// </summary>
        public static string BuildForeignKeyName(string tableName, string sourceColumnName, string referencedColumnName)
        {
            var fkName = ("FK_" + tableName + "_" + sourceColumnName).ToUpper() + "_" + referencedColumnName; ;
            return fkName;
        }

        // Returns null for names shorter than 64 characters, otherwise the name truncated to 63 characters
        public static string GetShortName(string fkName)
        {
            string maxTruncatedFkName = null;

            // The threshold is inclusive: a 64-character name is shortened, while a 63-character
            // name returns null.
            if (fkName.Length >= 64)
            {
                maxTruncatedFkName = NameTruncator.RightString(fkName, (64 - 1));
            }

            return maxTruncatedFkName;
        }
    }
}

/*
 * Represents a table's primary key as a name, a clustered flag and a list of IndexColumn entries,
 * mapped to and from a PrimaryKey element whose Column children are read and written in order.
 * IsEquivalentTo matches columns by name, so column order does not affect equivalence.
 * BuildPrimaryKeyName returns an upper-cased name.
 */
using System;
using System.Collections;
using System.Xml;
using Metadata.Xml;
using Schema.IndexColumns;

namespace Schema.PrimaryKeys
{
    public class PrimaryKey : NamedElement
    {
        public int Clustered;

        // The collection of columns in the primary key. The Item of the collection is
        // IndexColumn.
        public ArrayList Columns = new ArrayList();

        public static PrimaryKey FromXml(XmlNode pkListEntry)
        {
            if (pkListEntry == null || pkListEntry.Name != "PrimaryKey")
            {
                return null;
            }

            // read the attributes
            var result = new PrimaryKey();

            result.SetName(ReadString(pkListEntry, "Name"));

            // Clustered stays 0 when the attribute is missing or empty; other text must parse as
            // an integer or Int32.Parse throws.
            var iClustered = ReadString(pkListEntry, "Clustered");
            if (iClustered != null && iClustered.Length > 0)
            {
                result.Clustered = Int32.Parse(iClustered);
            }

            // loop through column entries
            var columnNodeList = pkListEntry.SelectNodes("Column");
            foreach (XmlNode node in columnNodeList)
            {
                var info = IndexColumn.FromXml(node);
                if (info != null)
                {
                    result.Columns.Add(info);
                }
            }

            return result;
        }

        public override string TagName() { return "PrimaryKey"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode node = doc.CreateElement("PrimaryKey");
            WriteString(node, "Name", GetName());
            WriteString(node, "Clustered", Clustered);

            // loop through columns
            foreach (IndexColumn column in Columns)
            {
                node.AppendChild(column.ToXml(doc));
            }

            return node;
        }

        public override bool IsEquivalentTo(NamedElement index)
        {
            var indexInfo = (PrimaryKey)index;
            // The count check must pass first, so the loop below only has to confirm that each
            // column of this key is present in the other key and is equivalent.
            if (GetName() == indexInfo.GetName() &&
                Clustered == indexInfo.Clustered &&
                Columns.Count == indexInfo.Columns.Count)
            {
                foreach (IndexColumn column in Columns)
                {
                    // Finds the column by name in the other key's list, so columns A,B can match
                    // B,A; a name that is not found, or a column that AreEquivalent rejects, makes
                    // the keys unequal.
                    IndexColumn columnInfo =
                        (IndexColumn)FindByName(indexInfo.Columns, column.GetName());

                    if (columnInfo == null || !AreEquivalent(column, columnInfo))
                    {
                        return false;
                    }
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// The whole result is upper-cased: "orders" gives PK_ORDERS.
        /// </summary>
        public static string BuildPrimaryKeyName(string tableName)
        {
            return ("PK_" + tableName).ToUpper();
        }
    }
}

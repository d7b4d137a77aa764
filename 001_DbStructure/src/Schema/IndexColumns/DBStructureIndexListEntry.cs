/*
 * Defines two XML-backed schema elements: IndexColumn, a named column with a sort order, and
 * Index, which has clustering and uniqueness flags plus an ordered list of IndexColumn entries.
 * Index.FromXml parses each Column child through IndexColumn.FromXml, and Index.ToXml writes the
 * columns back through IndexColumn.ToXml in list order. The Index Name property is computed from
 * the uniqueness flag, the Storage and the column names.
 */
using System.Collections;
using System;
using System.Xml;
using Metadata.Xml;
using Schema.IndexColumns;
using Migrations.Tables;

namespace Schema.IndexColumns
{
    public class IndexColumn : NamedElement
    {
        public string SortOrder;

        public static IndexColumn FromXml(XmlNode columnListEntry)
        {
            if (columnListEntry == null || columnListEntry.Name != "Column")
            {
                return null;
            }

            // read the attributes
            var result = new IndexColumn();

            result.SetName(ReadString(columnListEntry, "Name"));

            var strSorting = ReadString(columnListEntry, "Sorting");

            // A missing Sorting attribute leaves SortOrder as whatever ReadString returns, and it
            // is compared as is in IsEquivalentTo.
            result.SortOrder = strSorting;

            return result;
        }

        public override string TagName() { return "Column"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            var node = doc.CreateElement("Column");
            WriteString(node, "Name", GetName());
            WriteString(node, "Sorting", SortOrder);

            return node;
        }

        /// <summary>
        /// Name and sort order are compared with ordinary case-sensitive string equality; the cast
        /// throws if the argument is not an IndexColumn.
        /// </summary>
        public override bool IsEquivalentTo(NamedElement column)
        {
            var indexColumnInfo = (IndexColumn)column;
            return
                GetName() == indexColumnInfo.GetName() &&
                SortOrder == indexColumnInfo.SortOrder;
        }
    }
}

namespace Schema.Indexes
{
    public class Index : NamedElement
    {
        public int Clustered;

        public int Unique;
        /// <summary>
        /// Must be assigned before Name is read, because the getter calls Storage.GetName();
        /// FromXml does not set it.
        /// </summary>
        public IndexStorage Storage;

        public Index()
        {
        }

        // Compute the index name from the uniqueness, the storage and the column names
        public override string Name
        {
            get
            {
                // Only a Unique value of exactly 1 gives UQ; 0 or any other value gives IX.
                var prefix = Unique == 1 ? "UQ" : "IX";

                var columnNames = string.Empty;

                foreach (IndexColumn e in Columns)
                {
                    columnNames += "_" + e.GetName();
                }

                // Example: with Unique 1, a storage named PRIMARY and columns A then B, the result
                // is UQ_PRIMARY_A_B; with no columns the result ends at the storage name.
                return prefix + "_" + Storage.GetName() + columnNames;
            }
        }

        // The collection of columns in the index. The Item of the collection is
        // IndexColumn.
        public ArrayList Columns = new ArrayList();

        public static Index FromXml(XmlNode indexListEntry)
        {
            if (indexListEntry == null || indexListEntry.Name != "Index")
            {
                return null;
            }

            // read the attributes
            var result = new Index();

            result.SetName(ReadString(indexListEntry, "Name"));

            // Clustered and Unique stay 0 when their attributes are missing or empty; other text
            // must parse as an integer or Int32.Parse throws.
            var iClustered = ReadString(indexListEntry, "Clustered");
            if (iClustered != null && iClustered.Length > 0)
            {
                result.Clustered = Int32.Parse(iClustered);
            }

            var iUnique = ReadString(indexListEntry, "Unique");
            if (iUnique != null && iUnique.Length > 0)
            {
                result.Unique = Int32.Parse(iUnique);
            }

            // loop through column entries
            var columnNodeList = indexListEntry.SelectNodes("Column");
            // Columns are added in document order, and that order also fixes the order of names in
            // the computed Name.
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

        public override string TagName() { return "Index"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            XmlNode node = doc.CreateElement("Index");
            WriteString(node, "Name", GetName());
            WriteString(node, "Clustered", Clustered);
            WriteString(node, "Unique", Unique);
            foreach (IndexColumn column in Columns)
            {
                node.AppendChild(column.ToXml(doc));
            }
            return node;
        }
    }
}

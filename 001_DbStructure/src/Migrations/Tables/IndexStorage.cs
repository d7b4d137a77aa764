using Schema.PrimaryKeys;
using Schema.ForeignKeys;
using Schema.Indexes;
using DbStructure.Columns;
using DbStructure.RefTables;
using DbStructure.CheckConstraints;
using DatabaseXmlMerge;
using Metadata.Xml;
using Migrations.Constraints;
using Migrations.Tables;
using System;
using System.Collections;
using System.Linq;
using System.Xml;

namespace Migrations.Tables
{
	/// <summary>
	/// Struct that represents a DB table
	/// </summary>
	public class IndexStorage : NamedElement
	{
        /// <summary>
        /// The schema in wich the table belongs
        /// </summary>
        public string Schema { get; private set; }

        /// <summary>
        /// The name of the table, without the schema prefix
        /// </summary>
        public string Name2 { get; private set; }

		/// <summary>
		/// List of check constraints(constraints with the word CHECK in the constraint text)
		/// </summary>
		public ArrayList CheckConstraints=new ArrayList();

		/// <summary>
		/// The columns that the table has
		/// </summary>
		public ArrayList Columns=new ArrayList();

		/// <summary>
		/// Foreign keys for this table
		/// </summary>
		public ArrayList ForeignKeys=new ArrayList();

		/// <summary>
		/// Indexes of the table
		/// </summary>
		private ArrayList indexes=new ArrayList();

		/// <summary>
		/// The columns that must be added to this table
		/// </summary>
		public ArrayList AddColumns=new ArrayList();

		/// <summary>
		/// The columns that must be altered in this table
		/// </summary>
		public ArrayList AlterColumns=new ArrayList();

		/// <summary>
		/// The columsn that must be removed from this table
		/// </summary>
		public ArrayList DropColumns=new ArrayList();

		/// <summary>
		/// If this table is listed in the "ConvertsToRefTable" node, the elements in this collection will contain the appropiate rules for converting contents from other tables
		/// using this table as reference
		/// </summary>
		public ArrayList RefTableConversions=new ArrayList();

		/// <summary>
		/// Contains the foreign keys that must be created in the Updating XML(when the DB model is really different, and needs to be somewhat changed for real). Please
		/// note that these keys will be *created after* the ForeignKeys collection is processed, for the primary table at least, so the references will be maintained.
		/// </summary>
		public ArrayList DropForeignKeys=new ArrayList();

		/// <summary>
		/// Contains the unique constraints for the table
		/// </summary>
		public ArrayList UniqueConstraints=new ArrayList();

		/// <summary>
		/// The primary key of the table(may be null)
		/// </summary>
		public PrimaryKey PrimaryKeyDefinition;

		/// <summary>
		/// Constructor
		/// </summary>
		private IndexStorage()
		{
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="tableName">The name for the table, without the schema prefix</param>
		/// <param name="schemaName">The schema for this table</param>
		public IndexStorage(string tableName,string schemaName)
		{
			// Name always holds the "schema.table" form, e.g. "dbo" and "Users" give "dbo.Users".
			// MatchesFullName compares against this, so a bare table name never matches. A null
			// schema formats as empty, giving ".Users".
			Name2=tableName;
			Schema=schemaName;
			Name=string.Format("{0}.{1}",schemaName,tableName);
		}

		/// <summary>
		/// Create a table from an XML node
		/// </summary>
		/// <param name="node">Cannot be NULL. Its name must be "Table", otherwise NULL will be returned. The correct XML format must be
		/// maintained(and stored in the Files/DBStructure.xsd file)</param>
		public static IndexStorage FromXml(XmlNode node)
		{
			// A null node or one with another element name gives null instead of throwing, so
			// callers can pass any node and skip the result.
			if (node==null || node.Name!="Table")
				return null;

			// The private constructor leaves Name2 and Schema unset, so they are filled from the
			// attributes below.
			var t=new IndexStorage();
			t.Name2=GetAttribute(node,"Name");
			t.Schema=GetAttribute(node,"Schema");
			// Built the same way as in the public constructor, so parsed tables and constructed
			// tables compare alike in MatchesFullName.
			t.Name=string.Format("{0}.{1}",t.Schema,t.Name2);

			string xPath="Columns/Column";
			// A missing "Columns" element selects no nodes and leaves the list empty. Nodes the
			// parser rejects with null are skipped silently. The same holds for every collection
			// read below.
			foreach (XmlNode columnNode in node.SelectNodes(xPath))
			{
				var cl=Column.ParseColumn(columnNode);
				if (cl!=null)
					t.Columns.Add(cl);
			}

			xPath="AddColumns/Column";
			foreach (XmlNode columnNode in node.SelectNodes(xPath))
			{
				var cl=Column.ParseColumn(columnNode);
				if (cl!=null)
					t.AddColumns.Add(cl);
			}

			xPath="AlterColumns/Column";
			foreach (XmlNode columnNode in node.SelectNodes(xPath))
			{
				var cl=Column.ParseColumn(columnNode);
				if (cl!=null)
					t.AlterColumns.Add(cl);
			}

			xPath="DropColumns/Column";
			foreach (XmlNode columnNode in node.SelectNodes(xPath))
			{
				var cl=Column.ParseColumn(columnNode);
				if (cl!=null)
					t.DropColumns.Add(cl);
			}

			xPath="ConvertsToRefTable/ConvertToRefTable";
			foreach (XmlNode conversionNode in node.SelectNodes(xPath))
			{
				var coRef=ConvertToRefTable2.ParseConvertToRefTable(conversionNode);
				if (coRef!=null)
					t.RefTableConversions.Add(coRef);
			}

			xPath="ForeignKeys/ForeignKey";
			foreach (XmlNode fkNode in node.SelectNodes(xPath))
			{
				var fk=ForeignKey.FromXml(fkNode);
				if (fk!=null)
					t.ForeignKeys.Add(fk);
			}

			// Only the first PrimaryKey child is read. Without one, PrimaryKeyDefinition stays
			// null.
			XmlNode primaryKeyNode=node.SelectSingleNode("PrimaryKey");
			if (primaryKeyNode!=null)
				t.PrimaryKeyDefinition=PrimaryKey.FromXml(primaryKeyNode);

			xPath="Indexes/Index";
			foreach (XmlNode indexNode in node.SelectNodes(xPath))
			{
				// Goes through AddIndex instead of the private list, so each index gets its
				// Storage back-reference set.
				var index=Index.FromXml(indexNode);
				if (index!=null)
					t.AddIndex(index);
			}

			xPath="CheckConstraints/CheckConstraint";
			foreach (XmlNode constrNode in node.SelectNodes(xPath))
			{
				var constr=CheckConstraint.ParseCheckConstraint(constrNode);
				if (constr!=null)
					t.CheckConstraints.Add(constr);
			}

			xPath="UniqueConstraints/UniqueConstraint";
			foreach (XmlNode constrNode in node.SelectNodes(xPath))
			{
				// Unique constraints are stored as ForeignKeyInfo, whose FromXml accepts only
				// "UniqueConstraint" nodes.
				var constr=ForeignKeyInfo.FromXml(constrNode);
				if (constr!=null)
					t.UniqueConstraints.Add(constr);
			}

			xPath="DropForeignKeys/ForeignKey";
			foreach (XmlNode fkNode in node.SelectNodes(xPath))
			{
				var fk=ForeignKey.FromXml(fkNode);
				if (fk!=null)
					t.DropForeignKeys.Add(fk);
			}

			return t;
		}

		/// <summary>
		/// Returns an element from Columns collection
		/// </summary>
		/// <param name="name">Name of the element, to be tested by ignore case comparison</param>
		public Column FindColumn(string name)
		{
			// A null or empty name returns null without scanning. With duplicate names, the first
			// match in list order wins.
			if (!string.IsNullOrEmpty(name))
			{
				foreach (Column col in Columns)
				{
					if (col.MatchesName(name))
						return col;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns a foreign key matching the given parameters, from the ForeignKeys collection
		/// </summary>
		public ForeignKey FindForeignKey(string firstColumnName,string relatedColumnName,string relatedTable)
		{
			// Returns the first key in list order that matches, or null.
			foreach (ForeignKey key in ForeignKeys)
			{
				if (key.ColumnsMatch(firstColumnName,relatedColumnName,relatedTable))
					return key;
			}
			return null;
		}

		/// <summary>
		/// Returns a foreign key matching the given parameters, from the DropForeignKeys collection
		/// </summary>
		public ForeignKey FindDroppedForeignKey(string firstColumnName,string relatedColumnName,string relatedTable)
		{
			foreach (ForeignKey key in DropForeignKeys)
			{
				if (key.ColumnsMatch(firstColumnName,relatedColumnName,relatedTable))
					return key;
			}
			return null;
		}

		/// <summary>
		/// Returns a unique constraint matching the given one, from the UniqueConstraints collection
		/// </summary>
		public ForeignKeyInfo FindUniqueConstraint(ForeignKeyInfo ukey)
		{
			foreach (ForeignKeyInfo key in UniqueConstraints)
			{
				// Matching is by IsEquivalentTo (name plus column set), not by reference, so an
				// equal copy from another structure is found.
				if (key.IsEquivalentTo(ukey))
					return key;
			}
			return null;
		}

		/// <summary>
		/// A string that identifies the different objects that inherit from NamedElement
		/// </summary>
		public override string TagName()
		{
			return "Table";
		}

		/// <summary>
		/// Returns an XML representation of the current object
		/// </summary>
		public override XmlNode ToXml(XmlDocument doc)
		{
			// Empty collections write no wrapper element. FromXml treats a missing wrapper as an
			// empty list, so a round trip keeps them empty. FromXml finds children by path, so
			// reading does not depend on the order written here.
			XmlNode node=doc.CreateElement("Table");
			AppendAttribute(node,"Name",Name2);
			AppendAttribute(node,"Schema",Schema);

			if (Columns.Count>0)
			{
				XmlNode columns=AppendElement(node,"Columns");
				foreach (Column c in Columns)
					columns.AppendChild(c.ToXml(doc));
			}

			if (PrimaryKeyDefinition!=null)
				node.AppendChild(PrimaryKeyDefinition.ToXml(doc));

			if (AddColumns.Count>0)
			{
				XmlNode addColumnsNode=AppendElement(node,"AddColumns");
				foreach (Column addColumn in AddColumns)
					addColumnsNode.AppendChild(addColumn.ToXml(doc));
			}

			if (AlterColumns.Count>0)
			{
				XmlNode alterColumnsNode=AppendElement(node,"AlterColumns");
				foreach (Column alterColumn in AlterColumns)
					alterColumnsNode.AppendChild(alterColumn.ToXml(doc));
			}

			if (DropColumns.Count>0)
			{
				XmlNode dropColumnsNode=AppendElement(node,"DropColumns");
				foreach (Column dropColumn in DropColumns)
					dropColumnsNode.AppendChild(dropColumn.ToXml(doc));
			}

			if (RefTableConversions.Count>0)
			{
				var coRefNode=AppendElement(node,"ConvertsToRefTable");
				foreach (ConvertToRefTable2 refCache in RefTableConversions)
					coRefNode.AppendChild(refCache.ToXml(doc));
			}

			if (ForeignKeys.Count>0)
			{
				XmlNode fkNode=AppendElement(node,"ForeignKeys");
				foreach (ForeignKey fk in ForeignKeys)
					fkNode.AppendChild(fk.ToXml(doc));
			}

			if (indexes.Count>0)
			{
				XmlNode indexesNode=AppendElement(node,"Indexes");
				foreach (Index index in indexes)
					indexesNode.AppendChild(index.ToXml(doc));
			}

			if (UniqueConstraints.Count>0)
			{
				XmlNode constrNode=AppendElement(node,"UniqueConstraints");
				foreach (ForeignKeyInfo constr in UniqueConstraints)
					constrNode.AppendChild(constr.ToXml(doc));
			}

			if (CheckConstraints.Count>0)
			{
				XmlNode constrNode=AppendElement(node,"CheckConstraints");
				foreach (CheckConstraint constr in CheckConstraints)
					constrNode.AppendChild(constr.ToXml(doc));
			}

			if (DropForeignKeys.Count>0)
			{
				XmlNode fkNode=AppendElement(node,"DropForeignKeys");
				foreach (ForeignKey fk in DropForeignKeys)
					fkNode.AppendChild(fk.ToXml(doc));
			}

			return node;
		}

		/// <summary>
		/// Compares two table structs, retuning true if the given table matches this table's schema and name
		/// </summary>
		public bool MatchesTable(IndexStorage table)
		{
			// Throws NullReferenceException when table is null.
			return MatchesFullName(table.Name);
		}

		/// <summary>
		/// Returns true if the given full name matches this table's schema and name
		/// </summary>
		public bool MatchesFullName(string name)
		{
			return ListComparer.IsEqualIgnoreCase(Name,name);
		}

		/// <summary>
		/// Add the given index to the collecion of indexes
		/// </summary>
		public void AddIndex(Index index)
		{
			// The back-reference is set before adding. An index already attached to another table
			// is re-pointed to this one.
			index.Storage=this;
			indexes.Add(index);
		}
    }
}

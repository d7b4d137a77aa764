using Metadata.Xml;
using Schema.IndexColumns;
using System;
using System.Collections;
using System.Xml;

namespace Migrations.Constraints
{
	/// <summary>
	/// Class that represents a unique constraint
	/// </summary>
	public class ForeignKeyInfo : NamedElement
	{
		/// <summary>
		/// Columns included in the constraint
		/// </summary>
		public ArrayList Columns=new ArrayList();

		/// <summary>
		/// If this constraint has only one column, then  this value indicates the name for that column
		/// </summary>
		public string KeyColumn;

		/// <summary>
		/// If this constraint has only one column, then this value indicates if the column is nullable or not
		/// </summary>
		public bool IsColumnNullable;

		/// <summary>
		/// Create a constraint from an XML node
		/// </summary>
		/// <param name="node">Cannot be NULL. Its name must be "UniqueConstraint", otherwise NULL will be returned. The correct XML format must
		/// be maintained(and stored in the Files/DBStructure.xsd file)</param>
		public static ForeignKeyInfo FromXml(XmlNode node)
		{
			if (node==null || node.Name!="UniqueConstraint")
				return null;

			var constr=new ForeignKeyInfo();
			constr.Name=GetAttribute(node,"Name");
			constr.KeyColumn=GetAttribute(node,"KeyColumn");
			// Only the value 1 gives true, and any other integer gives false. Non-numeric text
			// makes int.Parse throw FormatException.
			constr.IsColumnNullable=int.Parse(GetAttribute(node,"IsColumnNullable"))==1;

			foreach (XmlNode columnNode in node.SelectNodes("Column"))
			{
				var column=IndexColumn.FromXml(columnNode);
				if (column!=null)
					constr.Columns.Add(column);
			}

			return constr;
		}

		/// <summary>
		/// A string that identifies the different objects that inherit from NamedElement
		/// </summary>
		public override string TagName()
		{
			return "UniqueConstraint";
		}

		/// <summary>
		/// Returns an XML representation of the current object
		/// </summary>
		public override XmlNode ToXml(XmlDocument doc)
		{
			XmlNode node=doc.CreateElement("UniqueConstraint");
			AppendAttribute(node,"Name",Name);
			AppendAttribute(node,"KeyColumn",KeyColumn);
			// Written as 1 or 0 so that FromXml parses it back.
			AppendAttribute(node,"IsColumnNullable",IsColumnNullable ? 1 : 0);

			foreach (var col in Columns)
				node.AppendChild(((IndexColumn)col).ToXml(doc));

			return node;
		}

		/// <summary>
		/// Used to identify a match between this object and the given object(excluding "this" from being tested)
		/// </summary>
		public override bool IsEquivalentTo(NamedElement selfObject)
		{
			// Throws InvalidCastException if given any other NamedElement type.
			var sel=(ForeignKeyInfo)selfObject;

			// Names compare case-sensitively. Column order is ignored, because each column is
			// looked up by name in the other list.
			if (Name==sel.Name &&
				Columns.Count==sel.Columns.Count)
			{
				foreach (IndexColumn col in Columns)
				{
					var es=(IndexColumn)FindByName(sel.Columns,col.Name);
					if (es==null || !AreEquivalent(col,es))
						return false;
				}

				return true;
			}
			else
				return false;
		}

		/// <summary>
		/// Calculates a new constraint name
		/// </summary>
		public static string BuildConstraintName(string tableName,string colName)
		{
			// Only the table name is upper-cased, e.g. "Users" and "Id" give "UQ_USERS_Id". A null
			// tableName throws.
			return "UQ_"+tableName.ToUpper()+"_"+colName;
		}
	}
}

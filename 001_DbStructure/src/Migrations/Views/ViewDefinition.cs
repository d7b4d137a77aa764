using Metadata.Xml;
using System.Xml;

namespace Migrations.Views
{
	/// <summary>
	/// Struct used to hold information about views
	/// </summary>
	public class ViewDefinition : NamedElement
	{
		/// <summary>
		/// The SQL query for creating the view
		/// </summary>
		public string Definition;

		/// <summary>
		/// Create an entry from an XML node
		/// </summary>
		/// <param name="node">Cannot be NULL. Its name must be "View", otherwise NULL will be returned. The correct XML format must be
		/// maintained(and stored in the Files/DBStructure.xsd file)</param>
		public static ViewDefinition FromXml(XmlNode node)
		{
			if (node==null || node.Name!="View")
				return null;

			var ret=new ViewDefinition();
			ret.Name=GetAttribute(node,"Name");
			// The definition comes from the first child node, which ToXml writes as the only
			// child. An element with no child node throws here.
			ret.Definition=node.ChildNodes[0].InnerText;

			return ret;
		}

		/// <summary>
		/// A string that identifies the different objects that inherit from NamedElement
		/// </summary>
		public override string TagName()
		{
			return "View";
		}

		/// <summary>
		/// Returns an XML representation of the current object
		/// </summary>
		public override XmlNode ToXml(XmlDocument doc)
		{
			var ret=doc.CreateElement("View");
			AppendAttribute(ret,"Name",Name);
			// FromXml reads back the first child, so this must stay the first child written.
			AppendCData(ret,"Text",Definition);
			return ret;
		}

		/// <summary>
		/// Used to identify a match between this object and the given object(excluding "this" from being tested)
		/// </summary>
		public override bool IsEquivalentTo(NamedElement selfObject)
		{
			var sel=(ViewDefinition)selfObject;

			// Exact, case-sensitive text comparison, so a whitespace-only difference in the SQL
			// counts as a different view.
			return Name==sel.Name && Definition==sel.Definition;
		}
	}
}

/*
 * Represents a database schema by its name alone, read from and written to a Schema element with a
 * Name attribute. FromXmlNode and ToXml round-trip it, and IsEquivalentTo compares names only.
 */
using Metadata.Xml;
using System.Xml;

namespace Schemas
{
    public class SchemaNode : NamedElement
    {
        public SchemaNode(string name)
        {
            base.SetName(name);
        }
        public static SchemaNode FromXmlNode(XmlNode node)
        {
            // A missing node or any other tag yields null rather than an exception, so callers
            // must check the result.
            if (node == null || node.Name != "Schema") return null;
            return new SchemaNode(GetAttribute(node, "Name"));
        }

        public override string TagName()
        {
            return "Schema";
        }

        public override XmlNode ToXml(XmlDocument ownerDocument)
        {
            XmlElement node = ownerDocument.CreateElement("Schema");
            AppendAttribute(node, "Name", base.GetName());
            return node;
        }
        public override bool IsEquivalentTo(NamedElement obj)
        {
            SchemaNode compareSchema = (SchemaNode)obj;
            if (base.GetName()!=compareSchema.GetName()) return false;
            return true;
        }
    }
}

/*
 * Holds a stored procedure's name and body text, read from and written to a StoredProcedure
 * element with a Name attribute and the body in a CDATA child. Two procedures are equivalent only
 * when name and text both match exactly.
 */
using Metadata.Xml;
using System.Xml;

namespace StoredProcedures
{
    public class StoredProcedureNode : NamedElement
    {
        public string Text;
        public static StoredProcedureNode FromXmlNode(XmlNode node)
        {
            if (node == null || node.Name != "StoredProcedure") return null;
            var db = new StoredProcedureNode();
            db.SetName(GetAttribute(node, "Name"));
            // Expects the body child that ToXml writes to be the element's first child.
            db.Text = node.ChildNodes[0].InnerText;
            return db;
        }

        public override string TagName()
        {
            return "StoredProcedure";
        }

        public override XmlNode ToXml(XmlDocument ownerDocument)
        {
            XmlElement node = ownerDocument.CreateElement("StoredProcedure");
            AppendAttribute(node, "Name", base.GetName());
            AppendCData(node, "Text", Text);
            return node;
        }
        public override bool IsEquivalentTo(NamedElement obj)
        {
            StoredProcedureNode compareSp = (StoredProcedureNode)obj;
            return base.GetName() == compareSp.GetName()  &&
                    Text == compareSp.Text;
        }
    }
}

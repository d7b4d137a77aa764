/*
 * Reads and writes one named check constraint element. ParseCheckConstraint builds an instance
 * from a CheckConstraint XML node, and ToXml writes one back with Name and Column attributes plus
 * the check text. IsEquivalentTo compares two instances by name and check text only.
 */
using System.Xml;
using Metadata.Xml;

namespace DbStructure.CheckConstraints
{
    public class CheckConstraint : NamedElement
    {
        public string ColumnName;
        public string CheckValue;

        /// <summary>
        /// Returns null instead of throwing when the node is null or has any other tag name.
        /// </summary>
        public static CheckConstraint ParseCheckConstraint(XmlNode paNode)
        {
            if (paNode == null || paNode.Name != "CheckConstraint")
            {
                return null;
            }

            CheckConstraint lcCheckConstraint = new CheckConstraint();

            lcCheckConstraint.SetName(GetNodeAttibute(paNode, "Name"));
            // The check text comes from the first child node, so a CheckConstraint element with no
            // children throws here.
            lcCheckConstraint.CheckValue = paNode.ChildNodes[0].InnerText;
            lcCheckConstraint.ColumnName = GetNodeAttibute(paNode, "Column");
            return lcCheckConstraint;
        }

        public override string TagName()
        {
            return "CheckConstraint";
        }

        public override XmlNode ToXml(XmlDocument paDocument)
        {
            XmlElement lcNode = paDocument.CreateElement("CheckConstraint");
            NodeSetAttribute(lcNode, "Name", this.GetName());
            NodeSetAttribute(lcNode, "Column", this.ColumnName);
            AppendCData(lcNode, "Value", CheckValue);
            return lcNode;
        }

        public override bool IsEquivalentTo(NamedElement paBaseItem)
        {
            // ColumnName is not compared, so two constraints with equal name and text on different
            // columns count as equivalent. A non-CheckConstraint argument makes the cast throw.
            CheckConstraint lcCheckConstraint = (CheckConstraint)(paBaseItem);
            return (this.GetName() == lcCheckConstraint.GetName() && this.CheckValue == lcCheckConstraint.CheckValue);
        }
    }
}

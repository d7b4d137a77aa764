/*
 * Stores a named database function with its source text, read from and written to a Function
 * element that keeps the text as CDATA under Text, and compares two functions by name and text.
 */
using System.Xml;
using Metadata.Xml;

namespace Schema.Functions
{
    public class Function : NamedElement
    {
        public string Text;

        public static Function FromXml(XmlNode funcListEntry)
        {
            if (funcListEntry == null || funcListEntry.Name != "Function")
            {
                return null;
            }

            // read the attributes
            var result = new Function();

            result.SetName(ReadString(funcListEntry, "Name"));
            // The text is the first child node's InnerText, so a Function element without child
            // nodes makes the indexer throw.
            result.Text = funcListEntry.ChildNodes[0].InnerText;

            return result;
        }

        public override string TagName() { return "Function"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            var node = doc.CreateElement("Function");
            WriteString(node, "Name", GetName());
            AppendCData(node, "Text", Text);

            return node;
        }

        /// <summary>
        /// The cast throws InvalidCastException for any element that is not a Function; name and
        /// text must both match exactly.
        /// </summary>
        public override bool IsEquivalentTo(NamedElement constraint)
        {
            var defConstraintInfo = (Function)constraint;
            return
                GetName() == defConstraintInfo.GetName() &&
                Text == defConstraintInfo.Text;
        }
    }

}

/*
 * Represents a named default constraint and converts it to and from a DefaultConstraint XML
 * element. FromXml reads the constraint's Name and takes its value from the element's first child.
 * ToXml writes the Name and puts the value as CDATA under Value. IsEquivalentTo compares name and
 * value, and BuildDefaultConstraintName derives a name from a table and a column.
 */
using System;
using System.Xml;
using Metadata.Xml;

namespace DbStructure.Defaults
{
    public class DefaultConstraint : NamedElement
    {
        public string DefaultValue;

        public DefaultConstraint()
        {
        }

        public DefaultConstraint(string name, string constrValue)
        {
            SetName(name);
            DefaultValue = constrValue;
        }

        /// <summary>
        /// Returns null for a null node or for any element not named DefaultConstraint, so callers
        /// can pass mixed node lists and skip the nulls.
        /// </summary>
        public static DefaultConstraint FromXml(XmlNode defConstraintListEntry)
        {
            if (defConstraintListEntry == null || defConstraintListEntry.Name != "DefaultConstraint")
            {
                return null;
            }

            // read the attributes
            var result = new DefaultConstraint();

            result.SetName(ReadString(defConstraintListEntry, "Name"));
            // The value is the InnerText of the first child node, so the element needs at least
            // one child or the indexer throws.
            result.DefaultValue = defConstraintListEntry.ChildNodes[0].InnerText;

            return result;
        }

        public override string TagName() { return "DefaultConstraint"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            var node = doc.CreateElement("DefaultConstraint");
            WriteString(node, "Name", GetName());
            AppendCData(node, "Value", DefaultValue);

            return node;
        }

        /// <summary>
        /// Name and value must both match exactly; an argument that is not a DefaultConstraint
        /// makes the cast throw InvalidCastException.
        /// </summary>
        public override bool IsEquivalentTo(NamedElement constraint)
        {
            var defConstraintInfo = (DefaultConstraint)constraint;
            return
                GetName() == defConstraintInfo.GetName() &&
                DefaultValue == defConstraintInfo.DefaultValue;
        }

        /// <summary>
        /// Only the table name is upper-cased: ("orders", "Status") gives DF_ORDERS_Status.
        /// </summary>
        public static string BuildDefaultConstraintName(string tableName, string columnName)
        {
            var defConstrName = "DF_" + tableName.ToUpper() + "_" + columnName;
            return defConstrName;
        }
    }
}

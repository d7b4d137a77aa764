/*
 * Pairs a name with a single column definition for a ConvertToRefTable XML element. Parsing reads
 * the Name attribute and the first Column child, and ToXml writes the element back with that
 * column nested inside. IsEquivalentTo matches on name and column.
 */
using System.Xml;
using Metadata.Xml;
using DbStructure.Columns;

namespace DbStructure.RefTables
{
	public class ConvertToRefTable2 : NamedElement
    {

        #region Public properties

        public Column ColumnDefinition;


        #endregion

        #region Static
        public static ConvertToRefTable2 ParseConvertToRefTable(XmlNode paNode)
        {
            if (paNode == null || paNode.Name != "ConvertToRefTable")
            {
                return null;
            }
            ConvertToRefTable2 lcConvertToRefTable = new ConvertToRefTable2();

            lcConvertToRefTable.SetName(GetNodeAttibute(paNode, "Name"));
            // SelectSingleNode returns null when there is no Column child, ParseColumn then
            // returns null, and ColumnDefinition stays null.
            Column lcColumn = Column.ParseColumn(paNode.SelectSingleNode("Column"));
            if (lcColumn != null)
            {
                lcConvertToRefTable.ColumnDefinition = lcColumn;
            }
            return lcConvertToRefTable;
        }

        public override string TagName()
        {
            return "ConvertToRefTable";
        }

        public override XmlNode ToXml(XmlDocument paDocument)
        {
            XmlElement lcNode = paDocument.CreateElement("ConvertToRefTable");
            NodeSetAttribute(lcNode, "Name", this.GetName());
            // ColumnDefinition must be set here, so an element parsed without a Column child
            // throws at this call.
            lcNode.AppendChild(this.ColumnDefinition.ToXml(paDocument));
            return lcNode;
        }

        /// <summary>
        /// Both objects need a ColumnDefinition, and the argument must be a ConvertToRefTable2. The
        /// column comparison follows Column.IsEquivalentTo.
        /// </summary>
        public override bool IsEquivalentTo(NamedElement paBaseItem)
        {
            ConvertToRefTable2 lcConvertToRefTable = (ConvertToRefTable2)(paBaseItem);
            // Names are compared with ordinal, case-sensitive equality before the column, so
            // "Status" and "status" are not equivalent.
            if (this.GetName() == lcConvertToRefTable.GetName() && this.ColumnDefinition.IsEquivalentTo(lcConvertToRefTable.ColumnDefinition))
            {
                return true;
            }
            return false;
        }

        #endregion
    }
}

/*
 * Models one table column whose type, nullability, length, precision, scale, comment, identity
 * flag and default value are all kept as strings in the ExtraAttributes dictionary through the
 * Get/Set accessors. ParseColumn fills a column from a Column XML node, then LoadExtraAttributes
 * copies the remaining attributes. ToXml writes the values back, followed by each extra attribute
 * outside its exclusion list. The update-type constructor decides how much of the definition to
 * keep, and for an added non-nullable column it picks a default value from the type name.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Metadata.Xml;
using DbStructure.Defaults;
using DbStructure.Utils;
using DatabaseXmlMerge;

namespace DbStructure.Columns
{
    public class Column : NamedElement
    {

        #region Public properties

        /// <summary>
        /// Backing store for the accessor values and for unrecognised XML attributes, keyed by
        /// attribute name. A missing key reads as null, or as false for the flags.
        /// </summary>
        public Dictionary<string, string> ExtraAttributes;

        public Int32 Ordinal;

        /// <summary>
        /// Set by ParseColumn from a DefaultConstraint child and written back as a child by ToXml.
        /// It stays null when no such child exists.
        /// </summary>
        public DefaultConstraint DefaultConstraint;

        /// <summary>
        /// Set only by the update-type constructor for DropAttribute. It makes ToXml emit just the
        /// name and the extra attributes.
        /// </summary>
        private bool _dropAttribute;
        #endregion

        #region Construction
        /// <summary>
        /// The dictionary is created in every constructor because all accessors index it directly.
        /// </summary>
        public Column()
        {
            ExtraAttributes = new Dictionary<string, string>();
        }

        public Column(string columnName, string columnType, bool isNullable, string comment, Boolean isIdentity = false)
        {
            ExtraAttributes = new Dictionary<string, string>();
            this.SetName(columnName);
            this.SetColumnType(columnType);
            this.SetIsNullable(isNullable);
            this.SetComment(comment);
            this.SetIsIdentity(isIdentity);
        }


        /// <summary>
        /// With DropAttribute only the name is kept, and ToXml then writes just the name plus the
        /// extra attributes. AlterAttribute and CreateTable set the properties but assign no default value.
        /// </summary>
        public Column(string columnName, string columnType, bool isNullable, string comment, DBStructure.AttributeUpdType updType, Boolean isIdentity = false)
        {
            ExtraAttributes = new Dictionary<string, string>();

            this.SetName(columnName);

            if (updType == DBStructure.AttributeUpdType.DropAttribute)
            {
                _dropAttribute = true;
                return;
            }

            if (updType == DBStructure.AttributeUpdType.AlterAttribute || updType == DBStructure.AttributeUpdType.CreateTable)
            {
                this.SetColumnType(columnType);
                this.SetIsNullable(isNullable);
                this.SetComment(comment);
                this.SetIsIdentity(isIdentity);
                return;
            }

            // Reached for AddAttribute, since AlterAttribute already returned above. Any update
            // type not tested here leaves only the name set.
            if (updType == DBStructure.AttributeUpdType.AddAttribute || updType == DBStructure.AttributeUpdType.AlterAttribute)
            {
                this.SetColumnType(columnType);
                this.SetIsNullable(isNullable);
                this.SetComment(comment);
                this.SetIsIdentity(isIdentity);

                if (!isNullable)
                { //set default value
                    // Type names are matched case-sensitively. For example, a non-nullable "int"
                    // gets DefaultValue "0" and "datetime" gets "19000101", while "INT" falls to
                    // the default branch and gets an empty string. Only the guid name is listed in
                    // both casings.
                    switch (columnType)
                    {
                        case "date":
                        case "datetime":
                            this.SetDefaultValue("19000101");
                            break;

                        case "int":
                        case "bigint":
                        case "byte":
                        case "decimal":
                        case "float":
                        case "money":
                        case "bool":
                        case "boolean":
                            this.SetDefaultValue("0");
                            break;

                        case "binary":
                        case "char":
                        case "text":
                        case "varchar":
                        case "string":
                        case "variant":
                            this.SetDefaultValue("");
                            break;

                        case "guid":
                        case "GUID":
                            this.SetDefaultValue("00000000-0000-0000-0000-000000000000");
                            break;

                        default:
                            this.SetDefaultValue("");
                            break;
                    }
                }

            }
        }
        #endregion

        #region Protected
        // Read all parameters thar not describted yet
        public void LoadExtraAttributes(XmlNode paNode)
        {
            // Attributes named in the list are handled by ParseColumn's setters, and names are
            // matched case-sensitively. Every other attribute is stored under its exact name.
            // Because this runs after the setters, it replaces any value they put under the same
            // key.
            foreach (XmlAttribute lcAttr in paNode.Attributes)
            {
                if (!(lcAttr.Name == "Name" || lcAttr.Name == "Index" || lcAttr.Name == "Type" || lcAttr.Name == "ColumnType"
                    || lcAttr.Name == "isNullable" || lcAttr.Name == "Length" || lcAttr.Name == "Precision"
                    || lcAttr.Name == "Scale" || lcAttr.Name == "Description" || lcAttr.Name == "Comment"
                    || lcAttr.Name == "Required" || lcAttr.Name == "Identity"))
                {
                    ExtraAttributes[lcAttr.Name] = lcAttr.Value;
                }
            }
        }
        #endregion

        #region Static
        public static Column ParseColumn(XmlNode paNode)
        {
            // A null node or any tag other than Column yields null. ConvertToRefTable2 relies on
            // this when its Column child is absent.
            if (paNode == null || paNode.Name != "Column")
            {
                return null;
            }
            Column lcColumn = new Column();

            lcColumn.SetName(GetNodeAttibute(paNode, "Name"));
            lcColumn.SetColumnType(GetNodeAttibute(paNode, "Type"));
            lcColumn.SetLength(GetNodeAttibute(paNode, "Length"));
            lcColumn.SetPrecision(GetNodeAttibute(paNode, "Precision"));
            lcColumn.SetScale(GetNodeAttibute(paNode, "Scale"));

            String lcTmp = GetNodeAttibute(paNode, "IsNullable");
            // Flags are read as integers: "1" means true and any other integer means false. A
            // non-numeric value makes int.Parse throw, and an absent or empty attribute leaves the
            // flag false.
            if (lcTmp != null && lcTmp.Length > 0)
                lcColumn.SetIsNullable(int.Parse(lcTmp) == 1);

            lcTmp = GetNodeAttibute(paNode, "Identity");
            if (lcTmp != null && lcTmp.Length > 0)
                lcColumn.SetIsIdentity(int.Parse(lcTmp) == 1);
            
            lcTmp = GetNodeAttibute(paNode, "Comment");
            if (lcTmp != null && lcTmp.Length > 0)
                lcColumn.SetComment(lcTmp);

            // If several DefaultConstraint children exist, each is parsed and the last one wins.
            foreach (XmlNode lcNode in paNode.SelectNodes("DefaultConstraint"))
            {
               lcColumn.DefaultConstraint = DefaultConstraint.FromXml(lcNode);
            }
            lcColumn.LoadExtraAttributes(paNode);
            return lcColumn;
        }

        public override string TagName()
        {
            return "Column";
        }

        public override XmlNode ToXml(XmlDocument paDocument)
        {
            XmlNode lcNode = paDocument.CreateElement("Column");
            // Square brackets are stripped only from the written name, so "[Order Id]" becomes
            // "Order Id" while the stored name keeps them.
            NodeSetAttribute(lcNode, "Name", this.GetName().Replace("[", "").Replace("]", ""));
			if (!this._dropAttribute)
			{
				NodeSetAttribute(lcNode, "Type", this.GetColumnType());
				if (this.GetLength() != null)
					NodeSetAttribute(lcNode, "Length", this.GetLength());
				if (this.GetPrecision() != null)
					NodeSetAttribute(lcNode, "Precision", this.GetPrecision());
				if (this.GetScale() != null)
					NodeSetAttribute(lcNode, "Scale", this.GetScale());
				// Nullability is always written as 1 or 0. Identity is written only when true, so
				// its written value is always 1.
				NodeSetAttribute(lcNode, "IsNullable", this.GetIsNullable() ? 1 : 0);
				if (this.GetIsIdentity())
					NodeSetAttribute(lcNode, "Identity", this.GetIsIdentity() ? 1 : 0);
				NodeSetAttribute(lcNode, "Comment", this.GetComment());
				if (this.DefaultConstraint != null)
					lcNode.AppendChild(this.DefaultConstraint.ToXml(paDocument));
			}

			// Keys set by the accessors but absent from this list, such as IsNullable and
			// DefaultValue, are also passed to NodeSetAttribute here.
			foreach (KeyValuePair<string, string> lcAttr in ExtraAttributes)
            {
                if (!(lcAttr.Key == "Name" || lcAttr.Key == "Index" || lcAttr.Key == "Type" || lcAttr.Key == "ColumnType"
                    || lcAttr.Key == "isNullable" || lcAttr.Key == "Length" || lcAttr.Key == "Precision"
                    || lcAttr.Key == "Scale" || lcAttr.Key == "Description" || lcAttr.Key == "Comment"
                    || lcAttr.Key == "Required" || lcAttr.Key == "Identity"))
                {
                    NodeSetAttribute(lcNode, lcAttr.Key, lcAttr.Value);
                }
            }
            return lcNode;
        }

        public bool MatchesName(string tVal)
        {
           return  ListComparer.IsEqualIgnoreCase(GetName(), tVal);
        }

        public override bool IsEquivalentTo(NamedElement paBaseItem)
        {
            // Compares name, type, nullability and identity only, using ordinal string equality.
            // Length, precision, scale, comment and default are ignored, and a non-Column argument
            // makes the cast throw.
            Column lcColumn = (Column)paBaseItem;
            return (this.GetName() == lcColumn.GetName() && this.GetColumnType() == lcColumn.GetColumnType() && this.GetIsNullable() == lcColumn.GetIsNullable() && this.GetIsIdentity() == lcColumn.GetIsIdentity());
        }
        #endregion

        #region Public accessors
        public String GetColumnType()
        {
            if (this.ExtraAttributes.ContainsKey("ColumnType"))
                return this.ExtraAttributes["ColumnType"];

            return null;
        }

        public void SetColumnType(String value)
        {
            this.ExtraAttributes["ColumnType"] = value;
        }

        public bool GetIsNullable()
        {
            // The setters store "1" or "0". Any other stored integer reads as false, and a
            // non-numeric one makes int.Parse throw.
            if (this.ExtraAttributes.ContainsKey("IsNullable"))
                return (int.Parse(this.ExtraAttributes["IsNullable"]) == 1);

            return false;
        }

        public void SetIsNullable(bool value)
        {
            this.ExtraAttributes["IsNullable"] = (value == true ? 1 : 0).ToString();
        }

        public String GetLength()
        {
            if (this.ExtraAttributes.ContainsKey("Length"))
                return this.ExtraAttributes["Length"];

            return null;
        }

        public void SetLength(String value)
        {
            this.ExtraAttributes["Length"] = value;
        }

        public String GetPrecision()
        {
            if (this.ExtraAttributes.ContainsKey("Precision"))
                return this.ExtraAttributes["Precision"];

            return null;
        }

        public void SetPrecision(String value)
        {
            this.ExtraAttributes["Precision"] = value;
        }

        public String GetScale()
        {
            if (this.ExtraAttributes.ContainsKey("Scale"))
                return this.ExtraAttributes["Scale"];

            return null;
        }

        public void SetScale(String value)
        {
            this.ExtraAttributes["Scale"] = value;
        }

        public String GetComment()
        {
            if (this.ExtraAttributes.ContainsKey("Comment"))
                return this.ExtraAttributes["Comment"];

            return null;
        }

        public void SetComment(String value)
        {
            this.ExtraAttributes["Comment"] = value;
        }

        public bool GetIsIdentity()
        {
            if (this.ExtraAttributes.ContainsKey("Identity"))
                return (int.Parse(this.ExtraAttributes["Identity"]) == 1);

            return false;
        }

        public void SetIsIdentity(bool value)
        {
            this.ExtraAttributes["Identity"] = (value == true ? 1 : 0).ToString();
        }

        public String GetDefaultValue()
        {
            // Filled by the update-type constructor for added non-nullable columns, or by a
            // DefaultValue XML attribute copied in LoadExtraAttributes.
            if (this.ExtraAttributes.ContainsKey("DefaultValue"))
                return this.ExtraAttributes["DefaultValue"];

            return null;
        }

        public void SetDefaultValue(String value)
        {
            this.ExtraAttributes["DefaultValue"] = value;
        }


        #endregion
    }
}

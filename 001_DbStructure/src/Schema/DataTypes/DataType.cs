/*
 * Holds a named user data type with its base type and a nullability flag, read from and written to
 * a Type XML element and compared field by field.
 */
using System;
using System.Xml;
using Metadata.Xml;

namespace Schema.DataTypes
{
    public class DataType : NamedElement
    {
        public int AllowNulls;

        public string BaseType;

        public static DataType FromXml(XmlNode typeListEntry)
        {
            if (typeListEntry == null || typeListEntry.Name != "Type")
            {
                return null;
            }

            // read the attributes
            var result = new DataType();

            result.SetName(ReadString(typeListEntry, "Name"));
            result.BaseType = ReadString(typeListEntry, "BaseType");

            // A missing or empty AllowNulls leaves the field at 0; any other text must parse as an
            // integer or Int32.Parse throws FormatException.
            var allowNulls = ReadString(typeListEntry, "AllowNulls");
            if (allowNulls != null && allowNulls.Length > 0)
            {
                result.AllowNulls = Int32.Parse(allowNulls);
            }

            return result;
        }

        public override string TagName() { return "Type"; }

        public override XmlNode ToXml(XmlDocument doc)
        {
            var node = doc.CreateElement("Type");
            WriteString(node, "Name", GetName());
            WriteString(node, "BaseType", BaseType);
            WriteString(node, "AllowNulls", AllowNulls);
            return node;
        }

        /// <summary>
        /// The cast throws if the argument is not a DataType; name, base type and the nullability
        /// flag must all match.
        /// </summary>
        public override bool IsEquivalentTo(NamedElement type)
        {
            var typeInfo = (DataType)type;
            return
                GetName() == typeInfo.GetName() &&
                BaseType == typeInfo.BaseType &&
                AllowNulls == typeInfo.AllowNulls;
        }
    }
}

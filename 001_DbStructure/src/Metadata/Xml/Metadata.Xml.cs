/*
 * Base for named metadata objects. It holds Name and Description and requires subclasses to supply
 * a tag name and their own XML serialization. It also offers static helpers that read and write
 * attributes and child elements and that find items by name in untyped collections. ReadString,
 * GetNodeAttibute, WriteString and NodeSetAttribute only forward to GetAttribute and
 * AppendAttribute.
 */
using System;
using System.Collections;
using System.Xml;

namespace Metadata.Xml
{
    /// <summary>
    /// Описание объекта в системе
    /// </summary>
    public abstract class NamedElement
    {
        /// <summary>
        /// Дополнительная информация об объекте
        /// </summary>
        public string Description;
        /// <summary>
        /// Имя объекта
        /// </summary>
        private string name;

        public abstract string TagName();
        public abstract XmlNode ToXml(XmlDocument document);
        /// <summary>
        /// The property is virtual, so GetName and SetName reach a subclass override through it
        /// rather than the private field.
        /// </summary>
        public virtual string Name
        {
            get { return name; }
            set { name = value; }
        }
        public string GetName() { return Name; }
        public void SetName(string value) { Name = value; }
        internal static string ReadString(XmlNode node, string attributeName) { return GetAttribute(node, attributeName); }
        internal static string GetNodeAttibute(XmlNode node, string attributeName) { return GetAttribute(node, attributeName); }
        internal static void WriteString(XmlNode node, string attributeName, object value) { AppendAttribute(node, attributeName, value); }
        internal static void NodeSetAttribute(XmlNode node, string attributeName, object value) { AppendAttribute(node, attributeName, value); }

        internal static void AppendCData(XmlNode parent, string elementName, object value)
        {
            if(value != null)
            {
                // A null value writes nothing, not even the element. Otherwise its text goes into
                // a CDATA section inside a new child element.
                AppendElement(parent, elementName).AppendChild(parent.OwnerDocument.CreateCDataSection(value.ToString()));
            }
        }
        internal static void AppendAttribute(XmlNode node, string attributeName, object value)
        {
            if(value != null)
            {
                // A null value adds no attribute. If an attribute with that name already exists,
                // XmlAttributeCollection.Append replaces it.
                node.Attributes.Append(node.OwnerDocument.CreateAttribute(attributeName)).Value = value.ToString();
            }
        }
        internal static XmlElement AppendElement(XmlNode parent, string elementName)
        {
            // parent must belong to a document. An XmlDocument itself has a null OwnerDocument, so
            // passing one here throws.
            return (XmlElement)parent.AppendChild(parent.OwnerDocument.CreateElement(elementName));
        }
        /// <summary>
        /// Получает объект, имя которого равно заданному
        /// </summary>
        /// <param name="items">Коллекция объектов</param>
        /// <param name="itemName">Имя объекта</param>
        public static NamedElement FindByName(ICollection items, string itemName)
        {
            if(!String.IsNullOrEmpty(itemName))
            foreach(NamedElement item in items)
            {
                // Matching is case-sensitive and returns the first hit. A null or empty itemName
                // returns null without a scan, and any item that is not a NamedElement makes the
                // foreach cast throw.
                if(item.Name == itemName)
                    return item;
            }
            return null;
        }
        /// <summary>
        /// Проверяет, содержит ли коллекция объект с заданным именем
        /// </summary>
        /// <param name="items">Коллекция объектов</param>
        /// <param name="itemName">Имя объекта</param>
        public static bool ContainsName(ICollection items, string itemName)
        {
            return FindByName(items, itemName) != null;
        }
        /// <summary>
        /// Сравнивает объекты
        /// </summary>
        /// <param name="first">Первый объект</param>
        /// <param name="second">Второй объект</param>
        public static bool AreEquivalent(NamedElement first, NamedElement second)
        {
            // Two nulls count as equivalent.
            if(first == null && second == null) return true;
            if(first == null || second == null) return false;
            return first.IsEquivalentTo(second);
        }
        public virtual bool IsEquivalentTo(NamedElement other)
        {
            // The base version throws, so AreEquivalent works only on two non-null objects whose
            // type overrides this method.
            throw new Exception("Не используется в базовом классе");
        }
        public static string GetAttribute(XmlNode node, string attributeName)
        {
            if(node != null && node.Attributes != null && !string.IsNullOrEmpty(attributeName))
            {
                XmlAttribute attribute = node.Attributes[attributeName];
                if(attribute != null)
                    return attribute.Value;
            }
            return null;
        }
    }
}

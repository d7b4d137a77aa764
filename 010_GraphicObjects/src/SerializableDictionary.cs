/*
 * Adds XML serialization to a generic dictionary and defines the per-document page settings record
 * stored in it. WriteXml writes a Dictionary element holding KeyValuePair elements, each with a
 * Key and a Value wrapper around the serialized key and value. ReadXml reads the same shape from
 * inside the element XmlSerializer wraps around it.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace GraphicObjects {
    public class SerializableDictionary<TKey, TValue>
    : Dictionary<TKey, TValue>, IXmlSerializable {
        /// <summary>
        /// Writes only the Dictionary element and its contents; XmlSerializer supplies the outer
        /// wrapper element around them.
        /// </summary>
        void IXmlSerializable.WriteXml(XmlWriter w) {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            w.WriteStartElement("Dictionary");

            foreach (KeyValuePair<TKey, TValue> kvp in this) {
                w.WriteStartElement("KeyValuePair");
                w.WriteStartElement("Key");
                keySerializer.Serialize(w, kvp.Key);
                w.WriteEndElement();
                w.WriteStartElement("Value");
                valueSerializer.Serialize(w, kvp.Value);
                w.WriteEndElement();
                w.WriteEndElement();
            }

            w.WriteEndElement();
        }

        /// <summary>
        /// Expects the reader on the outer wrapper element. It steps inside the wrapper, reads the
        /// pairs and consumes both end tags. A repeated key makes Add throw.
        /// </summary>
        void IXmlSerializable.ReadXml(XmlReader r) {
            XmlSerializer keySerializer = new XmlSerializer(typeof(TKey));
            XmlSerializer valueSerializer = new XmlSerializer(typeof(TValue));

            // Moves past the wrapper's start tag to reach the Dictionary element.
            r.Read();
            r.MoveToContent();
            bool isEmptyDictionary = r.IsEmptyElement;
            r.ReadStartElement("Dictionary");
            if (isEmptyDictionary) {
                // An empty Dictionary element has no end tag; only the wrapping element remains.
                r.ReadEndElement();
                return;
            }

            // Loops until the Dictionary end tag; MoveToContent after each pair skips whitespace
            // so the node type check sees the next element or end tag.
            while (r.NodeType != XmlNodeType.EndElement) {
                r.ReadStartElement("KeyValuePair");

                r.ReadStartElement("Key");
                TKey key = (TKey)keySerializer.Deserialize(r);
                r.ReadEndElement();

                r.ReadStartElement("Value");
                TValue value = (TValue)valueSerializer.Deserialize(r);
                r.ReadEndElement();

                this.Add(key, value);

                r.ReadEndElement();
                r.MoveToContent();
            }

            // The first end tag closes Dictionary and the second closes the wrapper.
            r.ReadEndElement();
            r.ReadEndElement();
        }

        System.Xml.Schema.XmlSchema IXmlSerializable.GetSchema() {
            return null;
        }
    }

    /// <summary>
    /// One document's page layout as stored in the roaming setting. Margins are four widths and
    /// Width and Height are the page size; zero scale values mean no scale is stored.
    /// </summary>
    public class PageSettings {
        [XmlAttribute]
        public int LeftMargin = 0;
        [XmlAttribute]
        public int RightMargin = 0;
        [XmlAttribute]
        public int TopMargin = 0;
        [XmlAttribute]
        public int BottomMargin = 0;
        [XmlAttribute]
        public int Width = 0;
        [XmlAttribute]
        public int Height = 0;
        [XmlAttribute]
        public float ScaledWidht = 0;
        [XmlAttribute]
        public float ScaledHeight = 0;
        [XmlAttribute]
        public string PrinterName;
    }
}

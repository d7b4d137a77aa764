namespace GraphicObjects.XML
{
    using System.IO;
    using System.Xml;
    using System.Xml.Serialization;

    /// <summary>
    /// Reads objects from the XML files that XmlSerializer writes.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static T Load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            using (XmlReader reader = XmlReader.Create(stream))
            {
                // XmlReader.Create rejects DTDs by default, like the settings reader in Document.
                return (T)serializer.Deserialize(reader);
            }
        }
    }
}

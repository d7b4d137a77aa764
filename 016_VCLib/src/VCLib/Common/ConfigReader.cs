using System.Xml;

namespace VCLib.Common
{
    /// <summary>
    /// Reads values of a configuration section written as child elements with a value attribute
    /// (&lt;Name value="..."/&gt;); a value that is missing leaves the variable as it is.
    /// </summary>
    public static class ConfigReader
    {
        public static void GetValueBoolean(XmlNode section, string name, ref bool value, string attribute)
        {
            string text = Read(section, name, attribute);
            bool parsed;
            if (text != null && bool.TryParse(text, out parsed))
                value = parsed;
        }

        public static void GetValueInt32(XmlNode section, string name, ref int value)
        {
            string text = Read(section, name, "value");
            int parsed;
            if (text != null && int.TryParse(text, out parsed))
                value = parsed;
        }

        private static string Read(XmlNode section, string name, string attribute)
        {
            XmlNode node = section == null ? null : section.SelectSingleNode(name);
            XmlAttribute found = node == null || node.Attributes == null ? null : node.Attributes[attribute];
            return found == null ? null : found.Value;
        }
    }
}

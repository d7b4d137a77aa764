/*
 * Merges two XML database descriptions by copying into a deep clone of the target each Type,
 * Table, StoredProcedure, Function and View element from the source whose Name attribute the clone
 * lacks at the same path. MergeDatabases calls AppendMissingNodes once per category. Each missing
 * element is rebuilt inside the result document by CopyNodeDeep and attached under its parent
 * container, which EnsurePath creates when absent. Two case-insensitive string comparison helpers
 * sit alongside.
 */
using System.Xml;

namespace DatabaseXmlMerge
{
    public static class ListComparer
    {
        /// <summary>
        /// Rebuilds the node through the given document so it can be appended there. Attributes and
        /// children are recreated recursively, and Text, CDATA and Comment nodes also take the
        /// source value.
        /// </summary>
        public static XmlNode CopyNodeDeep(XmlNode source, XmlDocument document)
        {
            var copy = document.CreateNode(source.NodeType, source.Name, null);
            if (source.Attributes != null)
            {
                foreach (XmlAttribute attribute in source.Attributes)
                {
                    var newAttribute = document.CreateAttribute(attribute.Name);
                    newAttribute.Value = attribute.Value;
                    copy.Attributes.Append(newAttribute);
                }
            }
            if (source.ChildNodes != null)
            {
                foreach (XmlNode child in source.ChildNodes)
                {
                    copy.AppendChild(CopyNodeDeep(child, document));
                }
            }
            if (source.NodeType == XmlNodeType.CDATA || source.NodeType == XmlNodeType.Text || source.NodeType == XmlNodeType.Comment)
            {
                copy.Value = source.Value;
            }
            return copy;
        }
        public static XmlDocument MergeDatabases(XmlDocument source, XmlDocument target)
        {
            if (source == null || target == null) { throw new System.ArgumentNullException(); }
            // Working on a clone leaves target unchanged; the merged copy is returned instead.
            var result = (XmlDocument)target.CloneNode(true);
            string pathFormat = "Databases/Database/{0}/{1}";
            AppendMissingNodes(source, result, string.Format(pathFormat, "Types", "Type"));
            AppendMissingNodes(source, result, string.Format(pathFormat, "Tables", "Table"));
            AppendMissingNodes(source, result, string.Format(pathFormat, "StoredProcedures", "StoredProcedure"));
            AppendMissingNodes(source, result, string.Format(pathFormat, "Functions", "Function"));
            AppendMissingNodes(source, result, string.Format(pathFormat, "Views", "View"));
            return result;
        }
        public static void AppendMissingNodes(XmlDocument source, XmlDocument target, string path)
        {
            foreach (XmlNode sourceNode in source.SelectNodes(path))
            {
                var sourceName = sourceNode.Attributes["Name"].Value;
                var found = false;
                // Names match exactly and case-sensitively. The target is queried again for each
                // source node, so a node appended earlier in this loop counts, and a name repeated
                // in source is added once.
                foreach (XmlNode targetNode in target.SelectNodes(path))
                {
                    var targetName = targetNode.Attributes["Name"].Value;
                    if (sourceName == targetName)
                    {
                        found = true;
                        break;
                    }
                }
                if (!found)
                {
                    // For "Databases/Database/Tables/Table" the parent path is
                    // "Databases/Database/Tables".
                    var parentPath = path.Substring(0, path.LastIndexOf('/'));
                    EnsurePath(target, parentPath).AppendChild(CopyNodeDeep(sourceNode, target));
                }
            }
        }
        private static XmlNode EnsurePath(XmlDocument document, string path)
        {
            var node = document.SelectSingleNode(path);
            if (node != null) { return node; }
            int index = path.LastIndexOf('/');
            // With no slash left the element goes directly under the document; otherwise each
            // missing ancestor is created first, from the top down.
            XmlNode parent = index < 0 ? (XmlNode)document : EnsurePath(document, path.Substring(0, index));
            return parent.AppendChild(document.CreateElement(path.Substring(index + 1)));
        }
        public static bool AllEqualIgnoreCase(string[] first, string[] second)
        {
            // Iterates over first's length and reads second at the same index.
            for (int i = 0; i < first.Length; i++)
            {
                if (!IsEqualIgnoreCase(first[i], second[i]))
                    return false;
            }
            return true;
        }
        public static bool IsEqualIgnoreCase(string first, string second)
        {
            // Null and empty count as equal to each other; otherwise string.Compare with
            // ignoreCase true decides.
            return (string.IsNullOrEmpty(first) && string.IsNullOrEmpty(second))
                 || (string.Compare(first, second, true) == 0);
        }
    }
}

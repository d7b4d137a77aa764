using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml;
using DataObjects;
using SchemaXmlExport;

namespace DataSources
{
    /// <summary>
    /// The metadata of every data object. It is read from the "*.metadata.xml" resources of the
    /// loaded assemblies (the records' assembly ships one) or from files given to Load.
    /// </summary>
    public class DataSourceProvider : ServiceLocator, MethodRegistry, MethodList
    {
        private static readonly DataSourceProvider instance = new DataSourceProvider();
        private readonly Dictionary<string, ObjectDefinition> byName = new Dictionary<string, ObjectDefinition>(StringComparer.OrdinalIgnoreCase);
        private readonly List<ObjectDefinition> byId = new List<ObjectDefinition>();
        private readonly Dictionary<int, ObjectDefinition> byNumber = new Dictionary<int, ObjectDefinition>();
        private int lastNumber;
        private readonly HashSet<string> loadedAssemblies = new HashSet<string>();

        public static DataSourceProvider GetInstance()
        {
            lock (instance)
            {
                instance.LoadResources();
            }
            if (ServiceLocator.GetInstance() != instance)
                ServiceLocator.SetInstance(instance);
            return instance;
        }

        /// <summary>
        /// The one place where data names are made canonical: the "CALDANIX." prefix that some
        /// records carry names the same tables as "FIES.".
        /// </summary>
        public static string NormalizeName(string dataName)
        {
            if (dataName != null && dataName.StartsWith("CALDANIX.", StringComparison.OrdinalIgnoreCase))
                return "FIES." + dataName.Substring("CALDANIX.".Length);
            return dataName;
        }

        public IEnumerable<ObjectDefinition> GetDefinitions()
        {
            return byId;
        }

        public ObjectDefinition FindDefinition(string dataName)
        {
            ObjectDefinition definition;
            return dataName != null && byName.TryGetValue(NormalizeName(dataName), out definition) ? definition : null;
        }

        public ObjectDefinition GetDefinition(string dataName)
        {
            ObjectDefinition definition = FindDefinition(dataName);
            if (definition == null)
                throw new KeyNotFoundException("No metadata for the data object " + dataName);
            return definition;
        }

        public ObjectDefinition GetDefinition(int id)
        {
            ObjectDefinition definition;
            if (!byNumber.TryGetValue(id, out definition))
                throw new KeyNotFoundException("No metadata for the data object number " + id);
            return definition;
        }

        public void Load(string path)
        {
            using (XmlReader reader = XmlReader.Create(path))
                Load(reader);
        }

        public void Load(XmlReader reader)
        {
            var document = new XmlDocument();
            document.Load(reader);
            foreach (XmlElement node in document.DocumentElement.SelectNodes("Object"))
            {
                string name = NormalizeName(node.GetAttribute("Name"));
                if (byName.ContainsKey(name))
                    continue;
                // A data object is numbered in the order it is read, unless it has its own number
                // (the client records that are reached by their class code).
                var definition = new ObjectDefinition(name, node.HasAttribute("Id") ? int.Parse(node.GetAttribute("Id")) : ++lastNumber);
                definition.KeyName = node.GetAttribute("Key");
                if (node.GetAttribute("KeyType") == "Int")
                    definition.KeyType = typeof(int);
                else if (node.GetAttribute("KeyType") == "String")
                    definition.KeyType = typeof(string);
                foreach (XmlElement fieldNode in node.SelectNodes("Field"))
                {
                    var field = new FieldDefinition();
                    field.Name = fieldNode.GetAttribute("Name");
                    field.Kind = (FieldKind)Enum.Parse(typeof(FieldKind), fieldNode.GetAttribute("Kind"));
                    field.Target = fieldNode.HasAttribute("Target") ? NormalizeName(fieldNode.GetAttribute("Target")) : null;
                    field.LinkField = fieldNode.HasAttribute("Link") ? fieldNode.GetAttribute("Link") : null;
                    field.VersionDate = fieldNode.HasAttribute("VersionDate") ? fieldNode.GetAttribute("VersionDate") : null;
                    field.Required = fieldNode.GetAttribute("Required") == "1";
                    field.Hidden = fieldNode.GetAttribute("Hidden") == "1";
                    field.SystemColumn = fieldNode.GetAttribute("System") == "1";
                    field.Generated = fieldNode.GetAttribute("Generated") == "1";
                    field.Computed = fieldNode.GetAttribute("Computed") == "1";
                    field.Stored = fieldNode.GetAttribute("Stored") != "0";
                    field.Values = fieldNode.HasAttribute("Values") ? fieldNode.GetAttribute("Values") : null;
                    field.Caption = fieldNode.HasAttribute("Caption") ? fieldNode.GetAttribute("Caption") : null;
                    field.Function = fieldNode.HasAttribute("Function") ? fieldNode.GetAttribute("Function") : null;
                    field.OnDelete = fieldNode.HasAttribute("OnDelete") ? fieldNode.GetAttribute("OnDelete") : null;
                    if (fieldNode.HasAttribute("Length"))
                        field.Length = int.Parse(fieldNode.GetAttribute("Length"));
                    definition.AddField(field);
                }
                if (node.HasAttribute("Base"))
                {
                    definition.BaseName = NormalizeName(node.GetAttribute("Base"));
                    foreach (FieldDefinition inherited in GetDefinition(definition.BaseName).Fields)
                        if (definition.FindField(inherited.Name) == null)
                            definition.InheritField(inherited);
                }
                byName[name] = definition;
                byId.Add(definition);
                byNumber[definition.Id] = definition;
            }
        }

        public override TableInfo GetTable(string className)
        {
            return GetDefinition(className);
        }

        public override MethodRegistry GetMethodRegistry()
        {
            return this;
        }

        /// <summary>No data object here picks its subclass from a column value.</summary>
        MethodList MethodRegistry.GetDerivedTypeMethods(TableInfo table)
        {
            return this;
        }

        int MethodList.GetCount()
        {
            return 0;
        }

        private void LoadResources()
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic || !loadedAssemblies.Add(assembly.FullName))
                    continue;
                string[] names;
                try { names = assembly.GetManifestResourceNames(); }
                catch (NotSupportedException) { continue; }
                foreach (string resource in names)
                {
                    if (!resource.EndsWith(".metadata.xml", StringComparison.OrdinalIgnoreCase))
                        continue;
                    using (Stream stream = assembly.GetManifestResourceStream(resource))
                    using (XmlReader reader = XmlReader.Create(stream))
                        Load(reader);
                }
            }
        }
    }
}

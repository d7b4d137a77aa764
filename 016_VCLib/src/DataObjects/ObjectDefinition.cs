using System;
using System.Collections.Generic;
using System.Linq;
using SchemaXmlExport;
using DbStructure.Tables;

namespace DataObjects
{
    /// <summary>
    /// The definition of a data object ("SCHEMA.TABLE"): its key, columns, references and child
    /// sets. Definitions come from the metadata that DataSources.DataSourceProvider loads.
    /// </summary>
    [Serializable]
    public class ObjectDefinition : TableInfo, TableMap
    {
        private readonly Dictionary<string, FieldDefinition> byName = new Dictionary<string, FieldDefinition>(StringComparer.OrdinalIgnoreCase);

        public ObjectDefinition(string name, int id)
        {
            Name = name;
            Id = id;
            int dot = name.IndexOf('.');
            Schema = dot < 0 ? "public" : name.Substring(0, dot);
            Table = dot < 0 ? name : name.Substring(dot + 1);
        }

        /// <summary>The data name, "SCHEMA.TABLE".</summary>
        public string Name { get; private set; }
        public string Schema { get; private set; }
        public string Table { get; private set; }
        /// <summary>A number of the object, unique within the metadata.</summary>
        public int Id { get; private set; }
        public string KeyName { get; set; }
        public Type KeyType = typeof(Guid);
        public readonly List<FieldDefinition> Fields = new List<FieldDefinition>();

        /// <summary>
        /// The data object whose table holds this one's inherited columns (metadata Base: this one's
        /// table holds its key and its own columns); null when it names none.
        /// </summary>
        public string BaseName;

        /// <summary>
        /// The data object this one derives from: its Base, else the nearest one with the same key whose record
        /// class is a base class of this one's (FIES.KOSGU's record derives from FIES.DICTIONARY_BASE's,
        /// a plan request's from a plan's); null when none is.
        /// </summary>
        public ObjectDefinition LinkParent
        {
            get
            {
                if (BaseName != null)
                    return DataSources.DataSourceProvider.GetInstance().GetDefinition(BaseName);
                AppContext app = AppContext.GetInstance();
                Type type = app == null ? null : app.FindType(Name);
                for (Type baseType = type == null ? null : type.BaseType; baseType != null; baseType = baseType.BaseType)
                {
                    string parent = app.FindDataName(baseType);
                    ObjectDefinition definition = parent == null ? null : DataSources.DataSourceProvider.GetInstance().FindDefinition(parent);
                    if (definition != null && string.Equals(definition.KeyName, KeyName, StringComparison.OrdinalIgnoreCase))
                        return definition;
                }
                return null;
            }
        }

        /// <summary>The data objects that derive from this one directly (its kinds).</summary>
        public List<ObjectDefinition> GetKinds()
        {
            return DataSources.DataSourceProvider.GetInstance().GetDefinitions().Where(d => d.LinkParent == this).ToList();
        }

        public void AddField(FieldDefinition field)
        {
            field.Owner = this;
            InheritField(field);
        }

        /// <summary>Adds a column of the Base, which stays its owner's.</summary>
        public void InheritField(FieldDefinition field)
        {
            Fields.Add(field);
            byName[field.Name] = field;
        }

        public FieldDefinition FindField(string name)
        {
            FieldDefinition field;
            return name != null && byName.TryGetValue(name, out field) ? field : null;
        }

        public FieldDefinition GetField(string name)
        {
            FieldDefinition field = FindField(name);
            if (field == null)
                throw new KeyNotFoundException(string.Format("{0} has no field {1}", Name, name));
            return field;
        }

        public FieldDefinition GetPrimaryKey()
        {
            return GetField(KeyName);
        }

        public IEnumerable<FieldDefinition> GetColumns()
        {
            return Fields.Where(f => f.IsStored);
        }

        public int GetId()
        {
            return Id;
        }

        /// <summary>The class code of the data object: its number (Id).</summary>
        public int Code
        {
            get { return Id; }
        }

        /// <summary>The title of the data object (its data name).</summary>
        public string GetTitle()
        {
            return Name;
        }

        public override string ToString()
        {
            return Name;
        }
    
        #region The metadata contracts of 001 ChangeXmlBuilder

        bool TableInfo.IsDbTable() { return true; }
        TableInfo TableInfo.GetBaseTable() { return BaseName == null ? null : LinkParent; }
        TableMap TableInfo.GetTableMap() { return this; }
        ColumnInfo TableInfo.GetKeyColumn() { return GetPrimaryKey(); }

        AttributeCollection TableInfo.GetAttributes()
        {
            var attributes = new AttributeCollection();
            foreach (FieldDefinition field in Fields)
                attributes.Add(field.Name, field);
            return attributes;
        }

        TableKey TableMap.GetEntity()
        {
            return new TableKey(Schema, Table);
        }

        #endregion
    }
}

using System.Collections;
using System.Collections.Generic;
using DbStructure.Tables;

namespace SchemaXmlExport
{
    /// <summary>
    /// The metadata ChangeXmlBuilder reads: the platform that owns the metadata implements these
    /// contracts and registers itself with ServiceLocator.SetInstance.
    /// </summary>
    public abstract class ServiceLocator
    {
        private static ServiceLocator instance;

        public static ServiceLocator GetInstance()
        {
            return instance;
        }

        public static void SetInstance(ServiceLocator locator)
        {
            instance = locator;
        }

        /// <summary>The table of a metadata class (by its class or data name).</summary>
        public abstract TableInfo GetTable(string className);

        public abstract MethodRegistry GetMethodRegistry();
    }

    public interface MethodRegistry
    {
        /// <summary>The methods that decide which subclass a row of the table is.</summary>
        MethodList GetDerivedTypeMethods(TableInfo table);
    }

    public interface MethodList
    {
        int GetCount();
    }

    public interface TableInfo
    {
        string Name { get; }
        bool IsDbTable();
        TableInfo GetBaseTable();
        TableMap GetTableMap();
        ColumnInfo GetKeyColumn();
        AttributeCollection GetAttributes();
    }

    public interface TableMap
    {
        TableKey GetEntity();
    }

    public interface AttributeInfo
    {
        AttributeMapping GetMapping();
        bool IsExcluded();
        bool IsMaterialized();
        bool IsInherited();
        bool IsMultiValued();
        bool IsColumn();
        bool IsPrimaryKey();
        bool IsForeignKeyColumn();
        bool IsReference();
        bool IsForeign();
        TableInfo GetReferencedTable();
    }

    public interface AttributeMapping
    {
        string GetColumnName();
        TableKey GetTableKey();
        bool IsComputed();
        /// <summary>The lookup table a reference-table column keeps its values in, or null.</summary>
        TableKey GetRefTable();
    }

    public interface ColumnInfo
    {
        string GetDbType();
        int GetLength();
        int GetPrecision();
        int GetScale();
        bool IsIdentity();
        object GetDefaultValue();
    }

    public interface AttributeBase
    {
        string GetAttributeName();
        bool IsRequired();
    }

    public interface ReferenceInfo
    {
        /// <summary>The referenced table.</summary>
        TableInfo GetTable();
    }

    public interface ForeignKeyColumn : ReferenceInfo
    {
    }

    /// <summary>An attribute that mirrors a reference held by another table.</summary>
    public interface ForeignAttribute
    {
        AttributeInfo GetSource();
    }

    /// <summary>The attributes of a table by name.</summary>
    public class AttributeCollection : IEnumerable<AttributeInfo>
    {
        private readonly Dictionary<string, AttributeInfo> byName = new Dictionary<string, AttributeInfo>();

        public void Add(string name, AttributeInfo attribute)
        {
            byName.Add(name, attribute);
        }

        public AttributeInfo this[string name]
        {
            get { return byName[name]; }
        }

        public bool Contains(string name)
        {
            return byName.ContainsKey(name);
        }

        public ICollection<AttributeInfo> Values
        {
            get { return byName.Values; }
        }

        public IEnumerator<AttributeInfo> GetEnumerator()
        {
            return byName.Values.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

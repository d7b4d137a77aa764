using System;
using SchemaXmlExport;
using DbStructure.Tables;

namespace DataObjects
{
    /// <summary>
    /// One column (or child set) of a data object, as the metadata describes it.
    /// </summary>
    [Serializable]
    public class FieldDefinition : Contracts.IMonthValue, AttributeInfo, AttributeMapping, ColumnInfo, AttributeBase, ForeignKeyColumn
    {
        public string Name { get; set; }
        public FieldKind Kind;
        /// <summary>Data name of the referenced object (Link) or of the child objects (Set).</summary>
        public string Target;
        /// <summary>
        /// For a Set: the Link column of the child that points back to the owner. For a computed
        /// Link to its own object (a version link): the column of a later version that holds the
        /// key of the version it replaces.
        /// </summary>
        public string LinkField;
        /// <summary>For a version link: the path (names joined by dots) of the date a version takes effect on.</summary>
        public string VersionDate;
        public bool Required;
        /// <summary>The record computes the value (its CalculateParameter hook) each time it is read.</summary>
        public bool Computed;
        /// <summary>False for a computed column that has no column in the table.</summary>
        public bool Stored = true;
        /// <summary>The caption shown to the user; the name when none is given.</summary>
        public string Caption;
        /// <summary>A hidden column is not shown in lists.</summary>
        public bool Hidden;
        /// <summary>A column the metadata marks as kept by the program itself (System="1"), not an attribute of the record's own.</summary>
        public bool SystemColumn;
        /// <summary>An integer key column whose value the database gives on insert (an identity column).</summary>
        public bool Generated;
        public int Length = -1;
        /// <summary>
        /// For a column read with arguments (not stored): the database function that gives its value
        /// from the record's key and the arguments (for a link, the key of the referenced record).
        /// </summary>
        public string Function;
        /// <summary>For a Link: what its foreign key does when the referenced record is deleted ("SetNull" empties it); null for nothing.</summary>
        public string OnDelete;
        public ObjectDefinition Owner;

        public bool IsStored
        {
            get { return Kind != FieldKind.Set && Stored; }
        }

        /// <summary>
        /// The CLR type of the stored value (a Link stores the key of the referenced object).
        /// </summary>
        public Type ValueType
        {
            get
            {
                switch (Kind)
                {
                    case FieldKind.Id: return Owner.KeyType;
                    case FieldKind.Text: return typeof(string);
                    case FieldKind.Integer:
                    case FieldKind.Status: return typeof(int);
                    case FieldKind.DateTime: return typeof(DateTime);
                    case FieldKind.Flag: return typeof(bool);
                    case FieldKind.Amount: return typeof(decimal);
                    case FieldKind.Binary: return typeof(byte[]);
                    case FieldKind.Link: return DataSources.DataSourceProvider.GetInstance().GetDefinition(Target).KeyType;
                    default: return typeof(object);
                }
            }
        }

        public string GetColumnName()
        {
            return Name;
        }

        /// <summary>The captions of the codes of a Status column (metadata "Values": "code=caption;…").</summary>
        public string Values;

        /// <summary>The caption of a code of the column; the code itself when it has none.</summary>
        public string GetValueCaption(int code)
        {
            if (Values != null)
                foreach (string pair in Values.Split(';'))
                {
                    int equals = pair.IndexOf('=');
                    if (equals > 0 && pair.Substring(0, equals).Trim() == code.ToString())
                        return pair.Substring(equals + 1).Trim();
                }
            return code.ToString();
        }

        public string GetDisplayName()
        {
            return Caption ?? Name;
        }

        public bool IsExcluded()
        {
            return false;
        }

        public bool IsKey()
        {
            return Name == Owner.KeyName;
        }

        public bool IsHidden()
        {
            return Hidden;
        }

        /// <summary>True for a column the platform keeps for itself: the key, and the columns the metadata marks System.</summary>
        public bool IsSystem()
        {
            return Kind == FieldKind.Id || IsKey() || SystemColumn;
        }

        /// <summary>What may be done with the column; the platform keeps no per-field rights.</summary>
        public FieldAccess GetAccess()
        {
            return new FieldAccess();
        }

        public bool IsComputed()
        {
            return false;
        }

        /// <summary>The position of the column in its data object.</summary>
        public int GetOrder()
        {
            return Owner.Fields.IndexOf(this);
        }

        public override string ToString()
        {
            return Owner.Name + "." + Name;
        }
    
        #region The metadata contracts of 001 ChangeXmlBuilder

        private ObjectDefinition TargetDefinition
        {
            get { return DataSources.DataSourceProvider.GetInstance().GetDefinition(Target); }
        }

        AttributeMapping AttributeInfo.GetMapping() { return this; }
        bool AttributeInfo.IsExcluded() { return false; }
        bool AttributeInfo.IsMaterialized() { return true; }
        bool AttributeInfo.IsInherited() { return false; }
        bool AttributeInfo.IsMultiValued() { return Kind == FieldKind.Set; }
        bool AttributeInfo.IsColumn() { return Kind != FieldKind.Link && Kind != FieldKind.Set; }
        bool AttributeInfo.IsPrimaryKey() { return IsKey(); }
        bool AttributeInfo.IsForeignKeyColumn() { return Kind == FieldKind.Link; }
        bool AttributeInfo.IsReference() { return false; }
        bool AttributeInfo.IsForeign() { return false; }
        TableInfo AttributeInfo.GetReferencedTable() { return Target == null ? null : TargetDefinition; }
        TableInfo ReferenceInfo.GetTable() { return TargetDefinition; }
        TableKey AttributeMapping.GetTableKey() { return ((TableMap)Owner).GetEntity(); }
        bool AttributeMapping.IsComputed() { return Computed && !Stored; }
        TableKey AttributeMapping.GetRefTable() { return null; }
        string AttributeBase.GetAttributeName() { return Name; }
        bool AttributeBase.IsRequired() { return Required || IsKey(); }
        int ColumnInfo.GetLength() { return Length; }
        int ColumnInfo.GetPrecision() { return -1; }
        int ColumnInfo.GetScale() { return -1; }
        bool ColumnInfo.IsIdentity() { return (Kind == FieldKind.Id || Generated) && Owner.KeyType == typeof(int); }
        object ColumnInfo.GetDefaultValue() { return null; }

        /// <summary>The column type in the Databases XML (001) that the SQL dialects map.</summary>
        string ColumnInfo.GetDbType()
        {
            Type type = Kind == FieldKind.Id || Kind == FieldKind.Link ? ValueType : null;
            if (type == typeof(Guid)) return "guid";
            if (type == typeof(int)) return "int";
            if (type == typeof(string)) return Length > 0 ? "varchar" : "text";
            switch (Kind)
            {
                case FieldKind.Text: return Length > 0 ? "varchar" : "text";
                case FieldKind.Integer:
                case FieldKind.Status: return "int";
                case FieldKind.DateTime: return "datetime";
                case FieldKind.Flag: return "bool";
                case FieldKind.Amount: return "decimal";
                case FieldKind.Binary: return "binary";
                default: return "text";
            }
        }

        #endregion
    }
}

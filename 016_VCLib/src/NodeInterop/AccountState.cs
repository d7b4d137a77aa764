using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using EntityFactories;
using NodeCollections;

namespace NodeInterop
{
    /// <summary>
    /// The base of the client's record classes that are reached by the number of their data object
    /// (ClassInfo.GetId(), CreateInstance, Repository.Select): a record with a copy (Clone), the
    /// record it refers to (GetReference), and the paths to read again when it is next shown
    /// (Where, IsLoaded).
    /// </summary>
    [Serializable]
    public class AccountState : RecordBase
    {
        [NonSerialized]
        private BindingResult where;

        protected AccountState(string dataName) : base(dataName)
        {
            IsLoaded = true;
        }

        protected AccountState(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
            IsLoaded = true;
        }

        protected AccountState(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            IsLoaded = true;
        }

        /// <summary>The key of the record itself (a path that starts with it reads from the record it is on).</summary>
        public static NodeKinds.BindingMode Current { get; } = new NodeKinds.BindingMode(ExpressionType.Default.GetColumnName());

        /// <summary>The key of a record's name column (the column a record is shown and looked up by).</summary>
        public static NodeKinds.BindingMode NameProperty { get; } = new NodeKinds.BindingMode("Name");

        /// <summary>The key of a record's state column.</summary>
        public static NodeKinds.BindingMode StateField { get; } = new NodeKinds.BindingMode("State");

        /// <summary>True when the record is only shown, not changed (it was read by a read-only query).</summary>
        public bool IsReadOnly { get; set; }

        /// <summary>A new record of the data object with the given number, with its defaults when initialize is set.</summary>
        public static EntityRecord CreateInstance(int classId, bool initialize)
        {
            return Create(GetDefinition(classId).Name, initialize);
        }

        /// <summary>The data object of the record (its number is ClassInfo.GetId()).</summary>
        public ObjectDefinition ClassInfo
        {
            get { return Description; }
        }

        /// <summary>The records of the record's data context, found by data object number and key.</summary>
        public RecordRepository Repository
        {
            get { return new RecordRepository(GetContext()); }
        }

        /// <summary>A copy of the record (its stored values, in the same context), to edit without touching the record.</summary>
        public AccountState Clone()
        {
            return (AccountState)SimpleClone();
        }

        /// <summary>The record a link to this record stores: the record itself.</summary>
        public EntityRecord GetReference()
        {
            return this;
        }

        /// <summary>The key of the child records of a record (its Children set).</summary>
        public static NodeKinds.BindingMode ChildrenKey { get; } = new NodeKinds.BindingMode("Children");

        /// <summary>The data object with the given number (its caption: GetTitle()).</summary>
        public static ObjectDefinition FromKind(int kind)
        {
            return GetDefinition(kind);
        }

        /// <summary>The value at the key (a column or a path) of the record.</summary>
        public object GetValue(NodeFlags.ArgumentValue key)
        {
            return key.GetValue(this);
        }

        /// <summary>Sets the value at the key (a column or a path) of the record.</summary>
        public void SetValue(NodeFlags.ArgumentValue key, object value)
        {
            key.SetValue(this, value);
        }

        /// <summary>The number of the record's data object.</summary>
        public int GetKind()
        {
            return ClassInfo.GetId();
        }

        /// <summary>The record's name (its Name column).</summary>
        public string GetName()
        {
            return System.Convert.ToString(GetFields()[NameProperty.Column].Value);
        }

        /// <summary>The record's amount (its Amount column; 0 when empty).</summary>
        public decimal GetAmount()
        {
            object value = GetFields()["Amount"].Value;
            return value == null ? 0m : System.Convert.ToDecimal(value);
        }

        /// <summary>The account the record belongs to (its Account column); an account itself when the record has none.</summary>
        public EntityRecord GetAccount()
        {
            return GetFields().Contains("Account") ? (EntityRecord)GetFields()["Account"].Value : this;
        }

        /// <summary>The paths (columns, references, child sets) to read again when the record is next shown.</summary>
        public BindingResult Where
        {
            get { return where ?? (where = new BindingResult()); }
        }

        /// <summary>False when the record is to be read again (the paths of Where) before it is shown.</summary>
        public bool IsLoaded { get; set; }

        [NonSerialized]
        private bool deleted;

        /// <summary>The record's key (PrimaryKey).</summary>
        public object Key()
        {
            return PrimaryKey;
        }

        /// <summary>True once the record was taken out of the child set that held it (it is deleted when its owner is saved).</summary>
        public bool IsDeleted()
        {
            return deleted;
        }

        /// <summary>Marks the record as taken out of its child set.</summary>
        public void MarkDeleted()
        {
            deleted = true;
        }

        /// <summary>The key of the record as a column (its data object's key field).</summary>
        public static NodeKinds.BindingMode KeyColumn { get; } = new NodeKinds.BindingMode(ExpressionType.IdField.GetColumnName());

        /// <summary>The text of the record as a column (its data object's default column).</summary>
        public static NodeKinds.BindingMode TextColumn { get; } = Current;

        /// <summary>The caption of the command that makes a new record.</summary>
        public static string NewCaption { get { return NewCommand.Name; } }

        /// <summary>The caption of the command that opens a record's window.</summary>
        public static string OpenCaption { get { return EditCommand.Name; } }

        /// <summary>The stored record with the key in the data object numbered sectionId (ObjectDefinition.Id), or null.</summary>
        public static AccountState Create(int sectionId, object id)
        {
            return (AccountState)Find(GetDefinition(sectionId).Name, id);
        }

        /// <summary>The data object numbered sectionId (ObjectDefinition.Id), as a section of the dictionary.</summary>
        public static ConfigSection GetSection(int sectionId)
        {
            return new ConfigSection(GetDefinition(sectionId));
        }

        /// <summary>As a key of a filter: the number of the data object (class code) of each record.</summary>
        public static NodeKinds.BindingMode ClassCodeField { get; } = new NodeKinds.BindingMode(ExpressionType.EntityType.GetColumnName());

        /// <summary>The data object of the record (its class; Code is its number).</summary>
        public ObjectDefinition EntityClass
        {
            get { return ClassInfo; }
        }

        /// <summary>The data object named, as a section of the dictionary.</summary>
        public static ConfigSection GetSection(string name)
        {
            return new ConfigSection(GetSectionByName(name));
        }

        /// <summary>
        /// The field a path of columns leads to from the data object numbered sectionId: each
        /// column but the last is a link followed to its target; null when a column is missing.
        /// </summary>
        public static Account ResolveAccount(int sectionId, Collections2.ArgumentList path)
        {
            ObjectDefinition definition = GetDefinition(sectionId);
            for (int i = 0; i < path.GetCount(); i++)
            {
                var column = path.Items[i] as NodeKinds.BindingMode;
                FieldDefinition field = column == null || definition == null ? null : definition.FindField(column.Column);
                if (field == null)
                    return null;
                if (i == path.GetCount() - 1)
                    return new ConfigSection(definition).GetFields().GetField(field.Name);
                definition = string.IsNullOrEmpty(field.Target) ? null : GetSectionByName(field.Target);
            }
            return null;
        }

        /// <summary>The text the record shows (its default column).</summary>
        public string GetText()
        {
            return GetDisplayText();
        }

        /// <summary>The record's key.</summary>
        public object GetId()
        {
            return PrimaryKey;
        }

        /// <summary>The number of the record's data object: the key of its table among the data objects.</summary>
        public int GetTableKey()
        {
            return GetKind();
        }

        /// <summary>The record's data object as a section of the dictionary.</summary>
        public ConfigSection Section
        {
            get { return new ConfigSection(ClassInfo); }
        }

        /// <summary>The child sets of the record, by field name.</summary>
        public StateRelations GetRelations()
        {
            return new StateRelations(this);
        }

        /// <summary>The columns read into the record when it is next loaded (Where).</summary>
        public BindingResult GetColumns()
        {
            return Where;
        }

        /// <summary>Sets the columns read into the record when it is next loaded.</summary>
        public void SetBinding(BindingResult binding)
        {
            where = binding;
        }

        /// <summary>Marks the record read (true) or to be read again (false).</summary>
        public void SetResolved(bool resolved)
        {
            IsLoaded = resolved;
        }
    }
}

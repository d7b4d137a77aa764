using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using DataSources;
using Fields;

namespace EntityFactories
{
    /// <summary>
    /// A record of a data object: its field bag, key and data context, and the hooks a record
    /// class overrides (loader, empty copy, defaults, validation, required attributes, commands,
    /// display colour). Records are serializable and travel by value over remoting.
    /// </summary>
    [Serializable]
    public class EntityRecord : ISerializable, IDeserializationCallback
    {
        private readonly string dataName;
        [NonSerialized]
        private ObjectDefinition definition;
        [NonSerialized]
        private DataContext context;
        private FieldCollection fields;
        private bool isNew = true;

        protected EntityRecord(string dataName)
        {
            this.dataName = DataSourceProvider.NormalizeName(dataName);
        }

        protected EntityRecord(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            definition = od;
            dataName = od.Name;
            context = apartment;
            if (pkValue != null)
            {
                GetFields()[od.KeyName].RawValue = pkValue;
                isNew = false;
            }
        }

        protected EntityRecord(SerializationInfo info, StreamingContext context)
        {
            dataName = info.GetString("DataName");
            isNew = info.GetBoolean("IsNew");
            serializedNames = (string[])info.GetValue("Names", typeof(string[]));
            serializedValues = (object[])info.GetValue("Values", typeof(object[]));
            serializedChanged = (bool[])info.GetValue("Changed", typeof(bool[]));
        }

        [NonSerialized]
        private string[] serializedNames;
        [NonSerialized]
        private object[] serializedValues;
        [NonSerialized]
        private bool[] serializedChanged;

        /// <summary>The values are set once the whole graph is read (nested records are complete then).</summary>
        void IDeserializationCallback.OnDeserialization(object sender)
        {
            if (serializedNames == null)
                return;
            FieldCollection bag = GetFields();
            for (int i = 0; i < serializedNames.Length; i++)
            {
                DataField field = bag[serializedNames[i]];
                field.RawValue = serializedValues[i];
                field.IsChanged = serializedChanged[i];
            }
            serializedNames = null;
            serializedValues = null;
            serializedChanged = null;
        }

        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            var names = new List<string>();
            var values = new List<object>();
            var changed = new List<bool>();
            foreach (DataField field in GetFields())
            {
                if (field is PlanValueSmoSet && !((PlanValueSmoSet)field).IsLoaded)
                    continue;
                names.Add(field.Name);
                values.Add(field.RawValue);
                changed.Add(field.IsChanged);
            }
            info.AddValue("DataName", dataName);
            info.AddValue("IsNew", isNew);
            info.AddValue("Names", names.ToArray());
            info.AddValue("Values", values.ToArray());
            info.AddValue("Changed", changed.ToArray());
        }

        #region Data name, definition, fields, key, context

        /// <summary>The data name of the record ("SCHEMA.TABLE").</summary>
        public string GetDataName()
        {
            return dataName;
        }

        /// <summary>The metadata of the record's data object.</summary>
        public ObjectDefinition Description
        {
            get { return definition ?? (definition = DataSourceProvider.GetInstance().GetDefinition(dataName)); }
        }

        public int GetObjectIndex()
        {
            return Description.GetId();
        }

        /// <summary>The field bag: one field object per column and child set.</summary>
        public FieldCollection GetFields()
        {
            return fields ?? (fields = new FieldCollection(this, Description));
        }

        public object PrimaryKey
        {
            get { return GetFields()[Description.KeyName].RawValue; }
        }

        /// <summary>The record as the server's processes take it: its data name and key.</summary>
        public ItemReference KernelId
        {
            get { return new ItemReference(GetDataName(), PrimaryKey, null); }
        }

        public bool IsNew
        {
            get { return isNew; }
        }

        /// <summary>The data context the record was loaded or created in, else the current one.</summary>
        public DataContext GetContext()
        {
            return context ?? DataContext.Current;
        }

        internal void Attach(DataContext dataContext, bool stored)
        {
            context = dataContext;
            isNew = !stored;
            foreach (DataField field in GetFields())
                field.IsChanged = false;
        }

        /// <summary>The value of a column or of a path from this record (a link gives the referenced record).</summary>
        public object GetFieldValue(ConfigOption column)
        {
            return PriteTra.Expression.Lexem.EvaluateOption(column, this, null);
        }

        /// <summary>Sets the value of a column or of the column at the end of a path.</summary>
        public void SetFieldValue(ConfigOption column, object value)
        {
            (column as PriteTra.Expression.Path ?? new PriteTra.Expression.Path(column)).Assign(this, value);
        }

        #endregion

        #region Hooks

        /// <summary>
        /// Loader hook: a record of this class bound to a definition, a context and a key.
        /// </summary>
        protected virtual EntityRecord CreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return (EntityRecord)Activator.CreateInstance(GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { od, apartment, pkValue }, null);
        }

        /// <summary>Empty-copy hook: a new, unbound record of the same class and data name.</summary>
        protected virtual EntityRecord CreateEmpty()
        {
            return (EntityRecord)Activator.CreateInstance(GetType(), BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { dataName }, null);
        }

        /// <summary>Defaults hook: runs once when a new record is created.</summary>
        protected virtual void InitializeDefaults()
        {
        }

        /// <summary>Validation hook: the broken rules of the record in the given role context.</summary>
        protected virtual RuleSet Validate(RoleContext context)
        {
            var rules = new RuleSet();
            foreach (DataField field in GetFields())
                if (field.Definition.Required && field.Definition.IsStored && field.IsEmpty())
                    rules.AddError(this, new Schema.FieldDescriptor(field.Name), "Не заполнено обязательное поле " + field.Name);
            return rules;
        }

        /// <summary>The attributes a form or query needs for this record in the given context.</summary>
        public virtual AttributeSet GetRequiredAttributes(AttributeContext context)
        {
            return new AttributeSet();
        }

        /// <summary>The commands offered for the record: by default new, edit and delete.</summary>
        public virtual void DefineCommands(Commands.CommandBuilder commands, EntityRecord record, string kind, Contexts.CommandContext context)
        {
            commands.Add(NewCommand);
            commands.Add(EditCommand);
            commands.Add(DeleteCommand);
        }

        /// <summary>The colour a list shows for the record ("COLOR_TYPE" and similar); null for none.</summary>
        public virtual string GetDisplayColor(string fieldName, string format)
        {
            return null;
        }

        internal EntityRecord CallCreateInstance(ObjectDefinition od, DataContext apartment, object pkValue)
        {
            return CreateInstance(od, apartment, pkValue);
        }

        internal void CallInitializeDefaults()
        {
            InitializeDefaults();
        }

        /// <summary>Computed-column hook: sets the value of a column the record computes.</summary>
        protected virtual void CalculateParameter(FieldValueContext context, Schema.FieldDescriptor field)
        {
        }

        private readonly ItemPathList loadPaths = new ItemPathList();

        /// <summary>Paths of related records to read with the record before its rules use them.</summary>
        public ItemPathList LoadPaths()
        {
            return loadPaths;
        }

        /// <summary>Throws when a required column is empty (with includeChildren, also in the loaded child sets).</summary>
        protected void CheckRequiredFields(bool includeChildren)
        {
            var rules = new RuleSet();
            foreach (DataField field in GetFields())
            {
                if (field.Definition.Required && field.Definition.IsStored && field.IsEmpty())
                    rules.AddField(this, field.Name);
                var set = field as PlanValueSmoSet;
                if (includeChildren && set != null && set.IsLoaded)
                    foreach (EntityRecord child in set)
                        foreach (DataField childField in child.GetFields())
                            if (childField.Definition.Required && childField.Definition.IsStored && childField.IsEmpty())
                                rules.AddField(child, childField.Name);
            }
            if (!rules.IsValid)
                throw new DataAccess.ValidationFailedException(rules);
        }

        /// <summary>Computes a computed field through the CalculateParameter hook.</summary>
        internal void ComputeField(DataField field)
        {
            field.Computing = true;
            try
            {
                var descriptor = new Schema.FieldDescriptor(field.Name);
                CalculateParameter(new FieldValueContext(this, descriptor), descriptor);
            }
            finally
            {
                field.Computing = false;
            }
        }

        /// <summary>Runs the validation hook.</summary>
        public RuleSet CheckRules(RoleContext context)
        {
            return Validate(context ?? new RoleContext());
        }

        /// <summary>Adds the broken rules of every record of a child set to the rules.</summary>
        protected void ValidateChildren(RoleContext context, ExpressionType childSet, RuleSet rules)
        {
            foreach (EntityRecord child in (PlanValueSmoSet)GetFields()[childSet.GetColumnName(Description)])
                rules.AddRange(child.CheckRules(context));
        }

        /// <summary>The stored state of the record: reloaded by key (from the given context, else its own); a new record is itself.</summary>
        public EntityRecord GetActual(DataContext dataContext)
        {
            return IsNew ? this : (dataContext ?? GetContext()).Find(dataName, PrimaryKey);
        }

        /// <summary>The record as the context (null: the running one) holds it: itself while new, else read there.</summary>
        public EntityRecord GetLocal(DataContext dataContext)
        {
            return GetActual(dataContext ?? DataContext.Current);
        }

        /// <summary>A copy of the record: same class, key, values and context (child sets are not copied).</summary>
        public EntityRecord SimpleClone()
        {
            EntityRecord clone = CreateEmpty();
            foreach (DataField field in GetFields())
                if (field.Definition.IsStored)
                    clone.GetFields()[field.Name].RawValue = field.RawValue;
            clone.context = context;
            clone.isNew = isNew;
            return clone;
        }

        #endregion

        #region Creating and loading

        public static readonly CommandItem NewCommand = new CommandItem("New");
        public static readonly CommandItem EditCommand = new CommandItem("Edit");
        public static readonly CommandItem DeleteCommand = new CommandItem("Delete");
        public static readonly CommandItem InsertCommand = new CommandItem("Insert");
        public static readonly CommandItem SelectCommand = new CommandItem("Select");
        /// <summary>Sends a record (a plan request) on to the next point of its route.</summary>
        public static readonly CommandItem NextRoutePointCommand = new CommandItem("NextRoutePoint");

        /// <summary>The query that defines the computed column at the path of the data object.</summary>
        public static ColumnQuery CreateQuery(string dataName, PriteTra.Expression.Path column)
        {
            return new ColumnQuery(DataSourceProvider.NormalizeName(dataName), column);
        }

        /// <summary>The same stored record: both null, or the same data object and key.</summary>
        public static bool AreEqual(EntityRecord first, EntityRecord second)
        {
            if ((object)first == null || (object)second == null)
                return ReferenceEquals(first, second);
            return first.dataName == second.dataName && Equals(first.PrimaryKey, second.PrimaryKey);
        }

        /// <summary>Adds the commands every record offers (new, edit, delete).</summary>
        public static void DefineDefaultCommands(Commands.CommandBuilder commands, EntityRecord record, string kind, Contexts.CommandContext context)
        {
            commands.Add(NewCommand);
            commands.Add(EditCommand);
            commands.Add(DeleteCommand);
        }

        /// <summary>The metadata of the column at the end of the path from the data object.</summary>
        public static FieldDefinition CreateByPath(string dataName, PriteTra.Expression.Path path)
        {
            ObjectDefinition definition = DataSourceProvider.GetInstance().GetDefinition(dataName);
            List<string> names = path.GetNames(definition);
            for (int i = 0; i < names.Count - 1; i++)
                definition = DataSourceProvider.GetInstance().GetDefinition(definition.GetField(names[i]).Target);
            return definition.GetField(names[names.Count - 1]);
        }

        /// <summary>The required attributes of the class registered for the data name.</summary>
        public static AttributeSet GetRequiredAttributesFor(string dataName, AttributeContext context)
        {
            return AppContext.GetInstance().CreatePrototype(dataName).GetRequiredAttributes(context);
        }

        /// <summary>A new record of the data object in the current context, with its defaults when initialize is set.</summary>
        public static EntityRecord Create(string dataName, bool initialize)
        {
            return DataContext.Current.Create(dataName, initialize);
        }

        /// <summary>The stored record with this key in the current context, or null.</summary>
        public static EntityRecord Find(string dataName, object primaryKey)
        {
            return DataContext.Current.Find(dataName, primaryKey);
        }

        public static ObjectDefinition GetSectionByName(string dataName)
        {
            return DataSourceProvider.GetInstance().GetDefinition(dataName);
        }

        public static ObjectDefinition GetDefinition(int id)
        {
            return DataSourceProvider.GetInstance().GetDefinition(id);
        }

        /// <summary>As a field of a request: the number (ObjectDefinition.Id) of the data object of each row.</summary>
        public static readonly ExpressionType EntityTypeField = ExpressionType.EntityType;

        /// <summary>True when the definition is the ancestor or derives from it (LinkParent chain); with strict, the ancestor itself does not count.</summary>
        public static bool IsAncestorOf(ObjectDefinition ancestor, ObjectDefinition definition, bool strict)
        {
            if (ancestor == null || definition == null)
                return false;
            for (ObjectDefinition current = strict ? definition.LinkParent : definition; current != null; current = current.LinkParent)
                if (current == ancestor || current.Name == ancestor.Name)
                    return true;
            return false;
        }

        #endregion

        /// <summary>The record's code (its Code column), or null when it has none.</summary>
        public string GetCode()
        {
            return GetFields().Contains("Code") ? (string)GetFields()["Code"].Value : null;
        }

        /// <summary>
        /// Reads the paths of the set ahead (references and child sets on the way are loaded; a
        /// child set with a filter in the set is read with only the children meeting it). Paths
        /// through an EntityName of another data object are skipped; unsaved changes are kept.
        /// </summary>
        public void SetAttributes(AttributeSet attributes)
        {
            // A subset (AttributeSet.GetSubset) reads the paths under its node, from this record.
            foreach (PriteTra.Expression.Path path in attributes.LocalPaths)
                path.Read(this, attributes);
        }

        [NonSerialized]
        private AttributeSet loadTree;

        /// <summary>Sets the record's load tree: the paths (references, child sets, their columns) Load reads ahead.</summary>
        public void SetLoadTree(AttributeSet tree)
        {
            loadTree = tree;
        }

        /// <summary>The load tree last given to SetLoadTree; an empty one, kept on the record, when none was given.</summary>
        public AttributeSet LoadTree()
        {
            return loadTree ?? (loadTree = new AttributeSet());
        }

        /// <summary>Reads every path of the load tree ahead into the record (as SetAttributes(LoadTree())); the flags are not used.</summary>
        public void Load(params bool[] flags)
        {
            SetAttributes(LoadTree());
        }

        /// <summary>
        /// In a path after a column: the declared length of that column (metadata Length, -1 when
        /// unlimited), as the database reads it.
        /// </summary>
        public static readonly ExpressionType MaxLength = new Schema.FieldDescriptor("@MaxLength");

        /// <summary>The converter that fits values into the record's columns.</summary>
        public ValueConverter GetValueConverter()
        {
            return ValueConverter.Instance;
        }

        /// <summary>Marks the columns (and the columns at the ends of the paths) of the set changed, so that a save writes them.</summary>
        public void AddChange(AttributeSet columns)
        {
            foreach (PriteTra.Expression.Path path in columns.Paths)
            {
                List<ConfigOption> steps = path.Columns;
                var record = this;
                for (int i = 0; i < steps.Count - 1 && record != null; i++)
                    record = record.GetFieldValue(steps[i]) as EntityRecord;
                if (record != null)
                    record.GetFields()[((ExpressionType)steps[steps.Count - 1]).GetColumnName(record.Description)].SetChanged(true);
            }
        }

        [NonSerialized]
        private bool silent;

        /// <summary>A silent record reports no changes (HasChanges), so nothing of it is written; SetSilent(false) reports them again.</summary>
        public void SetSilent(bool silent)
        {
            this.silent = silent;
        }

        /// <summary>Locks (true) or unlocks every field of the record, as the client's editors show it.</summary>
        public void SetReadOnly(bool readOnly)
        {
            foreach (DataField field in GetFields())
                field.SetLocked(readOnly);
        }

        /// <summary>Marks every field of the record changed (true) or unchanged, as just loaded (false).</summary>
        public void SetChanges(bool changed)
        {
            foreach (DataField field in GetFields())
                field.IsChanged = changed;
        }

        /// <summary>Starts a new round of change tracking: every field counts as unchanged from here.</summary>
        public void BeginChanges()
        {
            SetChanges(false);
        }

        /// <summary>True when a field of the record (or the membership of a child set) was changed since it was loaded or created.</summary>
        public bool IsChanged()
        {
            return HasChanges(false);
        }

        /// <summary>True when a field of the record was changed since it was read; with includeChildren, also a record of a loaded child set.</summary>
        public bool HasChanges(bool includeChildren)
        {
            if (silent)
                return false;
            foreach (DataField field in GetFields())
            {
                var set = field as PlanValueSmoSet;
                if (field.IsChanged && (set != null || field.Definition.IsStored))
                    return true;
                if (includeChildren && set != null && set.IsLoaded)
                    foreach (EntityRecord child in set)
                        if (child.IsNew || child.HasChanges(true))
                            return true;
            }
            return false;
        }

        /// <summary>Empties the record's child sets (as Clear on each).</summary>
        public void ClearRows()
        {
            foreach (DataField field in GetFields())
                if (field is PlanValueSmoSet && !field.Definition.Computed)
                    ((PlanValueSmoSet)field).Clear();
        }

        /// <summary>Gives the record a fresh key (a new Guid; an int key is left to the database), so it is inserted as a new row.</summary>
        public void ResetId()
        {
            GetFields()[Description.KeyName].RawValue = Description.KeyType == typeof(Guid) ? (object)Guid.NewGuid() : null;
            isNew = true;
        }

        /// <summary>
        /// Marks the record active or inactive the way ExpressionHolder.IsActive reads it: its
        /// IsActive column when it has one, else DateEnd (null when active, today when not).
        /// </summary>
        public void SetActive(bool active)
        {
            if (GetFields().Contains("IsActive"))
                GetFields()["IsActive"].SetValue(active);
            else if (GetFields().Contains("DateEnd"))
                GetFields()["DateEnd"].SetValue(active ? (object)null : DateTime.Today);
        }

        /// <summary>
        /// True when the record is a past entry: its IsActive column is false, or (without one)
        /// its DateEnd lies before today.
        /// </summary>
        public bool IsPast()
        {
            if (GetFields().Contains("IsActive"))
                return false.Equals(GetFields()["IsActive"].Value);
            if (GetFields().Contains("DateEnd"))
            {
                object end = GetFields()["DateEnd"].Value;
                return end != null && ((DateTime)end).Date < DateTime.Today;
            }
            return false;
        }

        /// <summary>
        /// Starts editing a stored record in the running transaction: with lockRecord its row (with
        /// withChildren also the rows of its loaded child sets) is locked until the transaction
        /// ends (SELECT … FOR UPDATE). Without a running transaction nothing is locked; the
        /// transaction's own isolation level stays.
        /// </summary>
        public void BeginEdit(bool lockRecord, bool withChildren, System.Data.IsolationLevel level)
        {
            if (!lockRecord)
                return;
            var provider = GetContext().Provider as SqlDataProvider;
            if (provider == null || !provider.Lock(this))
                return;
            if (withChildren)
                foreach (DataField field in GetFields())
                {
                    var set = field as PlanValueSmoSet;
                    if (set != null && set.IsLoaded && !set.Definition.Computed)
                        foreach (EntityRecord child in set)
                            child.BeginEdit(true, true, level);
                }
        }

        /// <summary>Access checks when reading the record's attributes (the platform keeps no per-field rights).</summary>
        public bool SecurityCheck { get; private set; }

        public void SetSecurityCheck(bool enabled)
        {
            SecurityCheck = enabled;
        }

        /// <summary>The text a list shows for the record: its Name column, else its key.</summary>
        public string GetDisplayText()
        {
            if (GetFields().Contains("Name") && !GetFields()["Name"].IsNull())
                return GetFields()["Name"].ToString();
            return Convert.ToString(PrimaryKey);
        }

        /// <summary>Records are the same when they are the same stored row: data object and key (a record without a key only equals itself).</summary>
        public override bool Equals(object obj)
        {
            var other = obj as EntityRecord;
            if (other == null || PrimaryKey == null)
                return ReferenceEquals(this, obj);
            return AreEqual(this, other);
        }

        public override int GetHashCode()
        {
            object key = PrimaryKey;
            return key == null ? System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(this) : dataName.GetHashCode() ^ key.GetHashCode();
        }

        public static bool operator ==(EntityRecord first, EntityRecord second)
        {
            if (ReferenceEquals(first, second))
                return true;
            if ((object)first == null || (object)second == null)
                return false;
            return first.Equals(second);
        }

        public static bool operator !=(EntityRecord first, EntityRecord second)
        {
            return !(first == second);
        }

        public override string ToString()
        {
            return dataName + "(" + PrimaryKey + ")";
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using DataObjects;
using DataSources;
using EntityFactories;
using Fields;

namespace DataAccess
{
    /// <summary>
    /// The place records are created, loaded, queried, saved and deleted in. On the server it
    /// reads the database through SqlDataProvider; DataContext.Current is the one the process
    /// uses when a record or a static helper names no other.
    /// </summary>
    public class DataContext
    {
        private static DataContext current;

        public DataContext(IDataProvider provider)
        {
            Provider = provider;
        }

        public IDataProvider Provider { get; private set; }

        public static DataContext Current
        {
            get
            {
                if (current == null)
                    throw new InvalidOperationException("No data context is set up in this process.");
                return current;
            }
            set { current = value; }
        }

        /// <summary>A new record of the data object; with initialize set its defaults hook runs.</summary>
        public EntityRecord Create(string dataName, bool initialize)
        {
            ObjectDefinition definition = DataSourceProvider.GetInstance().GetDefinition(dataName);
            EntityRecord record = AppContext.GetInstance().CreatePrototype(definition.Name).CallCreateInstance(definition, this, null);
            if (definition.KeyType == typeof(Guid))
                record.GetFields()[definition.KeyName].RawValue = Guid.NewGuid();
            record.Attach(this, false);
            if (initialize)
                record.CallInitializeDefaults();
            return record;
        }

        /// <summary>A new record of the data object with the given number (ObjectDefinition.Id).</summary>
        /// <summary>A new record of the data object in this context (as Create).</summary>
        public EntityRecord New(string dataName, bool initialize)
        {
            return Create(dataName, initialize);
        }

        public EntityRecord Create(int classId, bool initialize)
        {
            return Create(DataSourceProvider.GetInstance().GetDefinition(classId).Name, initialize);
        }

        /// <summary>The stored record with this key, or null when there is none.</summary>
        public EntityRecord Find(string dataName, object primaryKey)
        {
            if (primaryKey == null)
                return null;
            ObjectDefinition definition = DataSourceProvider.GetInstance().GetDefinition(dataName);
            Dictionary<string, object> values = Provider.Load(definition, primaryKey);
            return values == null ? null : Materialize(definition, values);
        }

        /// <summary>The stored records whose column equals the value.</summary>
        public List<EntityRecord> SelectBy(string dataName, string column, object value)
        {
            var query = new DataQuery(dataName, new BinaryExpression(new Schema.FieldDescriptor(column), new ArrayValue(value)));
            query.Context = this;
            return query.Execute();
        }

        public List<EntityRecord> Select(DataQuery query)
        {
            var records = new List<EntityRecord>();
            ObjectDefinition definition = DataSourceProvider.GetInstance().GetDefinition(query.EntityName);
            foreach (Dictionary<string, object> values in Provider.Select(query))
                records.Add(Materialize(definition, values));
            return records;
        }

        /// <summary>Validates the record and writes it (with its changed child sets).</summary>
        public void Save(EntityRecord record)
        {
            RuleSet rules = record.CheckRules(new RoleContext());
            if (!rules.IsValid)
                throw new ValidationFailedException(rules);
            object key = Provider.Save(record);
            if (record.PrimaryKey == null)
                record.GetFields()[record.Description.KeyName].RawValue = key;
            MarkSaved(record);
        }

        public void Delete(EntityRecord record)
        {
            if (!record.IsNew)
                Provider.Delete(record);
        }

        /// <summary>A value read from the database as the CLR type of a column (DBNull gives null).</summary>
        public object ConvertValue(Type type, object value)
        {
            if (value == null || value is DBNull)
                return null;
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type.IsInstanceOfType(value))
                return value;
            if (type == typeof(Guid))
                return value is byte[] ? new Guid((byte[])value) : new Guid(Convert.ToString(value));
            if (type.IsEnum)
                return Enum.ToObject(type, value);
            return Convert.ChangeType(value, type, System.Globalization.CultureInfo.InvariantCulture);
        }

        internal EntityRecord Materialize(ObjectDefinition definition, Dictionary<string, object> values)
        {
            // A row read as a kind of the data object becomes a record of that kind.
            object kind;
            if (values.TryGetValue(SqlDataProvider.KindKey, out kind) && kind is string)
                definition = DataSourceProvider.GetInstance().GetDefinition((string)kind);
            EntityRecord record = AppContext.GetInstance().CreatePrototype(definition.Name).CallCreateInstance(definition, this, values[definition.KeyName]);
            foreach (FieldDefinition field in definition.GetColumns())
            {
                object value;
                if (values.TryGetValue(field.Name, out value))
                    record.GetFields()[field.Name].RawValue = value;
            }
            record.Attach(this, true);
            return record;
        }

        /// <summary>The record and the records of its loaded child sets are stored now, but for those still being written (pending).</summary>
        internal void MarkSaved(EntityRecord record, Func<EntityRecord, bool> pending = null)
        {
            record.Attach(this, true);
            foreach (DataField field in record.GetFields())
            {
                var set = field as PlanValueSmoSet;
                if (set != null && set.IsLoaded)
                {
                    set.Removed.Clear();
                    foreach (EntityRecord child in set)
                        if (pending == null || !pending(child))
                            MarkSaved(child, pending);
                }
            }
        }
    }
}

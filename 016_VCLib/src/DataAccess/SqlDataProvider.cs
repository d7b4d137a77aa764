using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using DataObjects;
using EntityFactories;
using Fields;
using Npgsql;
using Metadata.Catalog;
using Metadata.Model;
using SchemaXmlExport;

namespace DataAccess
{
    /// <summary>
    /// Reads and writes records in PostgreSQL: a data object "SCHEMA.TABLE" is the table
    /// "SCHEMA"."TABLE", a column keeps its name; every value goes in as a parameter.
    /// </summary>
    public class SqlDataProvider : IDataProvider
    {
        public SqlDataProvider(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; private set; }

        public static string TableName(ObjectDefinition definition)
        {
            return Quote(definition.Schema) + "." + Quote(definition.Table);
        }

        public static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        public NpgsqlConnection Open()
        {
            var connection = new NpgsqlConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// Creates the tables of the metadata that the database lacks: the metadata becomes a
        /// Databases XML through 001 ChangeXmlBuilder, and 002's PostgreSQL dialect turns it into
        /// SQL. Returns the data names whose tables were created.
        /// </summary>
        public List<string> CreateMissingTables()
        {
            var created = new List<string>();
            var script = new ScriptNode(string.Empty);
            using (NpgsqlConnection connection = Open())
            {
                foreach (ObjectDefinition definition in DataSources.DataSourceProvider.GetInstance().GetDefinitions())
                {
                    using (var command = new NpgsqlCommand("SELECT count(*) FROM information_schema.tables WHERE table_schema = @schema AND table_name = @table", connection))
                    {
                        command.Parameters.AddWithValue("schema", definition.Schema);
                        command.Parameters.AddWithValue("table", definition.Table);
                        if (Convert.ToInt32(command.ExecuteScalar()) > 0)
                            continue;
                    }
                    ChangeXmlBuilder.AddTableChanges(script, definition);
                    if (!script.Schemas.Cast<Schemas.SchemaNode>().Any(n => n.GetName() == definition.Schema))
                        script.Schemas.Add(new Schemas.SchemaNode(definition.Schema));
                    created.Add(definition.Name);
                }
                if (created.Count > 0)
                {
                    var structure = new XmlDocumentWriter();
                    structure.Databases.Add(script);
                    string sql = SqlDialects.SqlDialect.CreateDialect("POSTGRE").TransformXml(structure.ToXmlDocument());
                    using (NpgsqlTransaction transaction = connection.BeginTransaction())
                    using (var command = new NpgsqlCommand(sql, connection, transaction))
                    {
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            return created;
        }

        public Dictionary<string, object> Load(ObjectDefinition definition, object key)
        {
            string sql = string.Format("SELECT {0} FROM {1} WHERE {2} = @key", ColumnList(definition), TableName(definition), Quote(definition.KeyName));
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("key", key);
                return ReadRows(command).FirstOrDefault();
            }
        }

        public List<Dictionary<string, object>> Select(DataQuery query)
        {
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction(query.IsolationLevel))
            using (NpgsqlCommand command = new SqlQueryBuilder(connection).BuildSelect(query))
            {
                command.Transaction = transaction;
                List<Dictionary<string, object>> rows = ReadRows(command);
                transaction.Commit();
                return rows;
            }
        }

        /// <summary>The rows of the request; one with a ForUpdateAttribute locks them in the running transaction when there is one.</summary>
        public List<object[]> Execute(DataRequest request)
        {
            var current = (NpgsqlTransaction)VCLib.Common.TransactionManager.Current;
            if (request.ForUpdateAttribute != null && current != null)
                using (NpgsqlCommand command = new SqlQueryBuilder(current.Connection).BuildRequest(request))
                {
                    command.Transaction = current;
                    return ReadValues(command);
                }
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction(request.IsolationLevel))
            using (NpgsqlCommand command = new SqlQueryBuilder(connection).BuildRequest(request))
            {
                command.Transaction = transaction;
                List<object[]> rows = ReadValues(command);
                transaction.Commit();
                return rows;
            }
        }

        private static List<object[]> ReadValues(NpgsqlCommand command)
        {
            var rows = new List<object[]>();
            using (NpgsqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    for (int i = 0; i < row.Length; i++)
                        if (row[i] is DBNull)
                            row[i] = null;
                    rows.Add(row);
                }
            return rows;
        }

        /// <summary>
        /// Locks the stored record's row in the running transaction until it ends (SELECT … FOR
        /// UPDATE); false when there is no running transaction or the record is new.
        /// </summary>
        public bool Lock(EntityRecord record)
        {
            var current = (NpgsqlTransaction)VCLib.Common.TransactionManager.Current;
            if (current == null || record.IsNew || record.PrimaryKey == null)
                return false;
            ObjectDefinition definition = record.Description;
            string sql = string.Format("SELECT 1 FROM {0} WHERE {1} = @key FOR UPDATE", TableName(definition), Quote(definition.KeyName));
            using (var command = new NpgsqlCommand(sql, current.Connection, current))
            {
                command.Parameters.AddWithValue("key", record.PrimaryKey);
                command.ExecuteNonQuery();
            }
            return true;
        }

        public void Save(EntityRecord record)
        {
            var current = (NpgsqlTransaction)VCLib.Common.TransactionManager.Current;
            if (current != null)
            {
                SaveRecord(current.Connection, current, record);
                return;
            }
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                SaveRecord(connection, transaction, record);
                transaction.Commit();
            }
        }

        public void Delete(EntityRecord record)
        {
            var current = (NpgsqlTransaction)VCLib.Common.TransactionManager.Current;
            if (current != null)
            {
                DeleteRecord(current.Connection, current, record);
                return;
            }
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                DeleteRecord(connection, transaction, record);
                transaction.Commit();
            }
        }

        private static void SaveRecord(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record)
        {
            if (!Saving.Add(record))
                return;
            try
            {
                foreach (EntityRecord linked in LinkedRecordsToSave(record))
                    SaveRecord(connection, transaction, linked);
                WriteRecord(connection, transaction, record);
            }
            finally
            {
                Saving.Remove(record);
            }
        }

        /// <summary>The records being saved on this thread (a record a new link leads back to is not saved twice).</summary>
        [ThreadStatic]
        private static HashSet<EntityRecord> savingRecords;

        private static HashSet<EntityRecord> Saving
        {
            get { return savingRecords ?? (savingRecords = new HashSet<EntityRecord>(ReferenceComparer.Instance)); }
        }

        private sealed class ReferenceComparer : IEqualityComparer<EntityRecord>
        {
            public static readonly ReferenceComparer Instance = new ReferenceComparer();
            public bool Equals(EntityRecord x, EntityRecord y) { return ReferenceEquals(x, y); }
            public int GetHashCode(EntityRecord record) { return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(record); }
        }

        private static void WriteRecord(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record)
        {
            ObjectDefinition definition = record.Description;
            foreach (DataField field in record.GetFields())
                if (field.Definition.Computed && field.Definition.IsStored)
                    GC.KeepAlive(field.Value);
            // A derived object's record is a row of each object it derives from (their columns,
            // the same key) and one of its own; the first ancestor's insert gives the key.
            var tables = new List<ObjectDefinition>();
            for (ObjectDefinition table = definition; table != null; table = table.LinkParent)
                tables.Insert(0, table);
            foreach (ObjectDefinition table in tables)
            {
                var values = new List<DataField>();
                foreach (DataField field in record.GetFields())
                    if (field.Definition.IsStored && table.FindField(field.Name) != null && table.FindField(field.Name).IsStored
                        && (record.IsNew || field.IsChanged) && !(record.IsNew && field.IsNull() && field.Definition.Kind == FieldKind.Id))
                        values.Add(field);
                using (var command = new NpgsqlCommand { Connection = connection, Transaction = transaction })
                {
                    for (int i = 0; i < values.Count; i++)
                        command.Parameters.AddWithValue("p" + i, values[i].RawValue ?? DBNull.Value);
                    if (record.IsNew)
                    {
                        command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) RETURNING {3}", TableName(table),
                            string.Join(", ", values.Select(v => Quote(v.Name))), string.Join(", ", values.Select((v, i) => "@p" + i)), Quote(table.KeyName));
                        if (values.Count == 0)
                            command.CommandText = string.Format("INSERT INTO {0} DEFAULT VALUES RETURNING {1}", TableName(table), Quote(table.KeyName));
                        record.GetFields()[definition.KeyName].RawValue = command.ExecuteScalar();
                    }
                    else if (values.Count > 0)
                    {
                        command.Parameters.AddWithValue("key", record.PrimaryKey);
                        command.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2} = @key", TableName(table),
                            string.Join(", ", values.Select((v, i) => Quote(v.Name) + " = @p" + i)), Quote(table.KeyName));
                        command.ExecuteNonQuery();
                    }
                }
            }
            foreach (DataField field in record.GetFields())
            {
                var set = field as PlanValueSmoSet;
                if (set == null || !set.IsLoaded || set.Definition.Computed)
                    continue;
                foreach (EntityRecord removed in set.Removed)
                    DeleteRecord(connection, transaction, removed);
                foreach (EntityRecord child in set)
                {
                    child.GetFields()[set.Definition.LinkField].RawValue = record.PrimaryKey;
                    SaveRecord(connection, transaction, child);
                }
            }
        }

        /// <summary>
        /// The records the record's links hold that are saved with it, before it (its row refers
        /// to them): new ones, and changed ones that belong to it (their object links back to the
        /// record's object, as month values to their plan value).
        /// </summary>
        internal static IEnumerable<EntityRecord> LinkedRecordsToSave(EntityRecord record)
        {
            foreach (DataField field in record.GetFields())
            {
                EntityRecord linked = field is LinkField && field.Definition.IsStored ? ((LinkField)field).Loaded : null;
                if (linked != null && (linked.IsNew || linked.IsChanged() && linked.Description.Fields.Any(f => f.Kind == FieldKind.Link && f.Target == record.Description.Name)))
                    yield return linked;
            }
        }

        private static void DeleteRecord(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record)
        {
            // The rows of the objects it derives from go with it.
            for (ObjectDefinition definition = record.Description; definition != null; definition = definition.LinkParent)
                using (var command = new NpgsqlCommand(string.Format("DELETE FROM {0} WHERE {1} = @key", TableName(definition), Quote(definition.KeyName)), connection, transaction))
                {
                    command.Parameters.AddWithValue("key", record.PrimaryKey);
                    command.ExecuteNonQuery();
                }
        }

        internal static string ColumnList(ObjectDefinition definition)
        {
            return string.Join(", ", definition.GetColumns().Select(c => Quote(c.Name)));
        }

        internal static List<Dictionary<string, object>> ReadRows(NpgsqlCommand command)
        {
            var rows = new List<Dictionary<string, object>>();
            using (NpgsqlDataReader reader = command.ExecuteReader())
                while (reader.Read())
                {
                    var row = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                    for (int i = 0; i < reader.FieldCount; i++)
                        row[reader.GetName(i)] = reader.IsDBNull(i) ? null : reader.GetValue(i);
                    rows.Add(row);
                }
            return rows;
        }
    }
}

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

        /// <summary>What the data object's rows are read from: its table, joined with its Base's by the key (the Base's table holds the inherited columns).</summary>
        public static string Source(ObjectDefinition definition)
        {
            if (definition.BaseName == null)
                return TableName(definition);
            return string.Format("(SELECT * FROM {0} JOIN {1} b USING ({2}))", TableName(definition), Source(definition.LinkParent), Quote(definition.KeyName));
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
                    System.Xml.XmlDocument xml = structure.ToXmlDocument();
                    // A link's OnDelete rule of the metadata goes on its foreign key.
                    foreach (FieldDefinition link in DataSources.DataSourceProvider.GetInstance().GetDefinitions().SelectMany(d => d.Fields).Where(f => f.OnDelete != null))
                        foreach (System.Xml.XmlElement key in xml.SelectNodes(string.Format("//Table[@Schema='{0}' and @Name='{1}']/ForeignKeys/ForeignKey[@Column='{2}']", link.Owner.Schema, link.Owner.Table, link.Name)))
                            key.SetAttribute("OnDelete", link.OnDelete);
                    string sql = SqlDialects.SqlDialect.CreateDialect("POSTGRE").TransformXml(xml);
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
            string sql = string.Format("SELECT {0} FROM {1} t WHERE {2} = @key", ColumnList(definition), Source(definition), Quote(definition.KeyName));
            Dictionary<string, object> row;
            using (NpgsqlConnection connection = Open())
            using (var command = new NpgsqlCommand(sql, connection))
            {
                command.Parameters.AddWithValue("key", key);
                row = ReadRows(command).FirstOrDefault();
            }
            if (row != null && definition.LinkParent != null)
                row[KindKey] = definition.Name;
            return row == null ? null : AsKind(definition, row);
        }

        /// <summary>The row's entry naming the kind of data object it was read as (its data name: the numbers of data objects differ between the server and a client reading more metadata).</summary>
        public const string KindKey = "@EntityType";

        /// <summary>The row a kind of the data object has for the row's key (read as that kind), or the row itself.</summary>
        private Dictionary<string, object> AsKind(ObjectDefinition definition, Dictionary<string, object> row)
        {
            foreach (ObjectDefinition kind in definition.GetKinds())
            {
                Dictionary<string, object> kindRow = Load(kind, row[definition.KeyName]);
                if (kindRow != null)
                    return kindRow;
            }
            return row;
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
                ObjectDefinition definition = DataSources.DataSourceProvider.GetInstance().GetDefinition(query.EntityName);
                return definition.GetKinds().Count == 0 ? rows : rows.Select(row => AsKind(definition, row)).ToList();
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

        public object Save(EntityRecord record)
        {
            var current = (NpgsqlTransaction)VCLib.Common.TransactionManager.Current;
            if (current != null)
            {
                SaveRecord(current.Connection, current, record);
                return record.PrimaryKey;
            }
            using (NpgsqlConnection connection = Open())
            using (NpgsqlTransaction transaction = connection.BeginTransaction())
            {
                SaveRecord(connection, transaction, record);
                transaction.Commit();
            }
            return record.PrimaryKey;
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

        [ThreadStatic]
        private static List<EntityRecord> saving;

        /// <summary>
        /// Writes the record with its child sets, and the records its links reach that are new (made
        /// with it, as a save rule's copy is: written first, so that it can refer to them) or that
        /// were read and changed while it was saved (a save rule's total: written after it).
        /// </summary>
        private static void SaveRecord(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record)
        {
            if (saving == null)
                saving = new List<EntityRecord>();
            saving.Add(record);
            try
            {
                List<EntityRecord> linked = record.GetFields().OfType<LinkField>().Select(l => l.HeldTarget)
                    .Where(t => t != null && !BeingSaved(t)).ToList();
                foreach (EntityRecord target in linked.Where(t => t.IsNew))
                    SaveLinked(connection, transaction, target);
                WriteRecord(connection, transaction, record);
                foreach (EntityRecord target in linked.Where(t => !t.IsNew && t.IsChanged()))
                    SaveLinked(connection, transaction, target);
            }
            finally
            {
                saving.Remove(record);
            }
        }

        /// <summary>True while a save of this very record runs on the thread (its write is that save's).</summary>
        private static bool BeingSaved(EntityRecord record)
        {
            return saving.Any(s => ReferenceEquals(s, record));
        }

        private static void SaveLinked(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord target)
        {
            SaveRecord(connection, transaction, target);
            // Its child rows were written with it, but for one still being saved (the record whose link led here).
            target.GetContext().MarkSaved(target, BeingSaved);
        }

        private static void WriteRecord(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record)
        {
            ObjectDefinition definition = record.Description;
            var values = new List<DataField>();
            foreach (DataField field in record.GetFields())
                if (field.Definition.Computed && field.Definition.IsStored)
                    GC.KeepAlive(field.Value);
            foreach (DataField field in record.GetFields())
                if (field.Definition.IsStored && (record.IsNew || field.IsChanged) && !(record.IsNew && field.IsNull() && (field.Definition.Kind == FieldKind.Id || field.Definition.Generated)))
                    values.Add(field);
            // A base row stands before the row that refers to it by its key (a key the database gives comes after).
            bool baseRowsFirst = record.PrimaryKey != null;
            if (baseRowsFirst)
                SaveBaseRows(connection, transaction, record, values);
            List<DataField> own = values.Where(v => v.Definition.Owner == definition).ToList();
            using (var command = new NpgsqlCommand { Connection = connection, Transaction = transaction })
            {
                for (int i = 0; i < own.Count; i++)
                    command.Parameters.AddWithValue("p" + i, own[i].RawValue ?? DBNull.Value);
                if (record.IsNew)
                {
                    command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) RETURNING {3}", TableName(definition),
                        string.Join(", ", own.Select(v => Quote(v.Name))), string.Join(", ", own.Select((v, i) => "@p" + i)), Quote(definition.KeyName));
                    if (own.Count == 0)
                        command.CommandText = string.Format("INSERT INTO {0} DEFAULT VALUES RETURNING {1}", TableName(definition), Quote(definition.KeyName));
                    record.GetFields()[definition.KeyName].RawValue = command.ExecuteScalar();
                }
                else if (own.Count > 0)
                {
                    command.Parameters.AddWithValue("key", record.PrimaryKey);
                    command.CommandText = string.Format("UPDATE {0} SET {1} WHERE {2} = @key", TableName(definition),
                        string.Join(", ", own.Select((v, i) => Quote(v.Name) + " = @p" + i)), Quote(definition.KeyName));
                    command.ExecuteNonQuery();
                }
            }
            if (!baseRowsFirst)
                SaveBaseRows(connection, transaction, record, values);
            foreach (DataField field in record.GetFields())
            {
                var set = field as PlanValueSmoSet;
                if (set == null || !set.IsLoaded || set.Definition.Computed)
                    continue;
                foreach (EntityRecord removed in set.Removed)
                    DeleteRecord(connection, transaction, removed);
                // A child that is being saved already (the record whose link led here) is written by that save.
                foreach (EntityRecord child in set.Where(c => !BeingSaved(c)))
                {
                    child.GetFields()[set.Definition.LinkField].RawValue = record.PrimaryKey;
                    SaveRecord(connection, transaction, child);
                }
            }
        }

        /// <summary>
        /// A record of a data object that derives from another (a plan request is a plan) has a row
        /// with its key in the table of each data object it derives from, holding the columns they
        /// share, so that references to the base (a plan item's plan) find it.
        /// </summary>
        private static void SaveBaseRows(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record, List<DataField> values)
        {
            for (ObjectDefinition parent = record.Description.LinkParent; parent != null; parent = parent.LinkParent)
            {
                List<DataField> shared = values.Where(v => v.Name != record.Description.KeyName && parent.FindField(v.Name) != null && parent.FindField(v.Name).IsStored).ToList();
                using (var command = new NpgsqlCommand { Connection = connection, Transaction = transaction })
                {
                    command.Parameters.AddWithValue("key", record.PrimaryKey);
                    for (int i = 0; i < shared.Count; i++)
                        command.Parameters.AddWithValue("p" + i, shared[i].RawValue ?? DBNull.Value);
                    command.CommandText = string.Format("INSERT INTO {0} ({1}) VALUES ({2}) ON CONFLICT ({3}) DO {4}", TableName(parent),
                        string.Join(", ", new[] { Quote(parent.KeyName) }.Concat(shared.Select(v => Quote(v.Name)))),
                        string.Join(", ", new[] { "@key" }.Concat(shared.Select((v, i) => "@p" + i))), Quote(parent.KeyName),
                        shared.Count == 0 ? "NOTHING" : "UPDATE SET " + string.Join(", ", shared.Select((v, i) => Quote(v.Name) + " = @p" + i)));
                    command.ExecuteNonQuery();
                }
            }
        }

        private static void DeleteRecord(NpgsqlConnection connection, NpgsqlTransaction transaction, EntityRecord record)
        {
            ObjectDefinition definition = record.Description;
            using (var command = new NpgsqlCommand(string.Format("DELETE FROM {0} WHERE {1} = @key", TableName(definition), Quote(definition.KeyName)), connection, transaction))
            {
                command.Parameters.AddWithValue("key", record.PrimaryKey);
                command.ExecuteNonQuery();
            }
            for (ObjectDefinition parent = definition.LinkParent; parent != null; parent = parent.LinkParent)
                using (var command = new NpgsqlCommand(string.Format("DELETE FROM {0} WHERE {1} = @key", TableName(parent), Quote(parent.KeyName)), connection, transaction))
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

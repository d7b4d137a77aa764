/*
 * Describes one database: its name, server and type, plus collections of types, stored procedures,
 * functions, views, schemas and tables, with the tables keyed by name. ParseXml fills a new
 * instance from a Database element, and ToXml writes one back with each section under its own
 * container element. Because empty sections and null attributes are left out on write and read
 * back as empty or null, the two round-trip through XmlDocumentWriter. Table lookups go through
 * the Tables dictionary. NameEquals and MatchesServerAndName let the catalog find a database by
 * name, or by server and name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using DatabaseXmlMerge;
using Migrations.Tables;
using Schemas;
using StoredProcedures;

namespace Metadata.Model
{
    /// <summary>
    /// Описание базы данных
    /// </summary>
    public class ScriptNode : Metadata.Xml.NamedElement
    {
        /// <summary>
        /// Тип базы
        /// </summary>
        public string DatabaseType;
        /// <summary>
        /// Функции
        /// </summary>
        public ArrayList Functions;
        /// <summary>
        /// Сервер базы
        /// </summary>
        public string Server;
        /// <summary>
        /// Хранимые процедуры базы
        /// </summary>
        public ArrayList StoredProcedures;
        /// <summary>
        /// Keyed by each table's Name. SortedDictionary uses the default string comparer, so
        /// lookups need an exact key, and enumeration, including the ToXml output, follows sorted
        /// key order rather than insertion order.
        /// </summary>
        public SortedDictionary<string /*таблица*/, IndexStorage /*описание таблицы*/ > Tables;
        /// <summary>
        /// Типы базы
        /// </summary>
        public ArrayList Types;
        /// <summary>
        /// Представления
        /// </summary>
        public ArrayList Views;
        /// <summary>
        /// Схемы
        /// </summary>
        public ArrayList Schemas;

        /// <summary>
        /// Every collection starts empty, so parsing, serialization and the catalog queries can
        /// iterate without null checks. Each of the other constructors chains here first, then sets
        /// its own fields.
        /// </summary>
        public ScriptNode()
        {
            Types = new ArrayList();
            Tables = new SortedDictionary<string, IndexStorage>();
            StoredProcedures = new ArrayList();
            Views = new ArrayList();
            Functions = new ArrayList();
            Schemas = new ArrayList();
        }
        public ScriptNode(string dbName) : this()
        {
            Name = dbName;
        }
        public ScriptNode(string dbName, string dbServer) : this(dbName)
        {
            Server = dbServer;
        }
        public ScriptNode(string dbName, string dbServer, string dbType) : this(dbName, dbServer)
        {
            DatabaseType = dbType;
        }

        /// Создает и заполняет объект описания базы из DOM объекта
        /// <param name="node">Описание данных в DOM</param>
        public static ScriptNode ParseXml(XmlNode node)
        {
            // A null node, or one not named exactly Database, gives null instead of throwing.
            if(node == null || node.Name != "Database")
                return null;
            ScriptNode database = new ScriptNode();
            // A missing attribute leaves its field null, which matches ToXml, since ToXml omits
            // null attributes.
            database.Name = GetAttribute(node, "Name");
            database.Server = GetAttribute(node, "Server");
            database.DatabaseType = GetAttribute(node, "Type");
            // Each section is read by a relative path from this element. The order of sections in
            // the XML does not matter, a missing section leaves its collection empty, and children
            // that an item parser returns as null are skipped.
            string or_expr = "Types/Type";
            foreach(XmlNode child in node.SelectNodes(or_expr))
            {
                Schema.DataTypes.DataType dataType = Schema.DataTypes.DataType.FromXml(child);
                if(dataType != null)
                    database.Types.Add(dataType);
            }
            or_expr = "StoredProcedures/StoredProcedure";
            foreach(XmlNode child in node.SelectNodes(or_expr))
            {
                StoredProcedureNode procedure = StoredProcedureNode.FromXmlNode(child);
                if(procedure != null)
                    database.StoredProcedures.Add(procedure);
            }
            or_expr = "Functions/Function";
            foreach(XmlNode child in node.SelectNodes(or_expr))
            {
                Schema.Functions.Function function = Schema.Functions.Function.FromXml(child);
                if(function != null)
                    database.Functions.Add(function);
            }
            or_expr = "Views/View";
            foreach(XmlNode child in node.SelectNodes(or_expr))
            {
                Migrations.Views.ViewDefinition view = Migrations.Views.ViewDefinition.FromXml(child);
                if(view != null)
                    database.Views.Add(view);
            }
            or_expr = "Tables/Table";
            foreach(XmlNode child in node.SelectNodes(or_expr))
            {
                IndexStorage table = IndexStorage.FromXml(child);
                // Add throws ArgumentException when two Table elements share a name and
                // ArgumentNullException when the parsed name is null, and either one aborts the
                // whole parse.
                if(table != null)
                    database.Tables.Add(table.Name, table);
            }
            or_expr = "Schemas/Schema";
            foreach(XmlNode child in node.SelectNodes(or_expr))
            {
                SchemaNode schema = SchemaNode.FromXmlNode(child);
                if(schema != null)
                    database.Schemas.Add(schema);
            }
            return database;
        }
        /// <summary>
        /// Scans the foreign keys of every table and collects those whose Table and TableColumn
        /// both equal the arguments under case-sensitive ==. For example, ("Orders", "Id") gathers
        /// every key that points at Orders.Id. The result is an empty list, not null, when nothing
        /// matches.
        /// </summary>
        public ArrayList FindColumns(string tableName, string columnName)
        {
            ArrayList result = new ArrayList();
            foreach(IndexStorage table in Tables.Values)
                foreach(Schema.ForeignKeys.ForeignKey foreignKey in table.ForeignKeys)
                    if(foreignKey.Table == tableName && foreignKey.TableColumn == columnName)
                        result.Add(foreignKey);
            return result;
        }
        /// <summary>
        /// Получает описание таблицы по её имени
        /// </summary>
        /// <param name="tableName">Таблица</param>
        public IndexStorage FindTableByName(string tableName)
        {
            IndexStorage table;
            // The empty-name guard returns null before TryGetValue is called, which would throw
            // ArgumentNullException for a null key.
            if(!String.IsNullOrEmpty(tableName) && Tables.TryGetValue(tableName, out table))
                return table;
            return null;
        }
        /// <summary>
        /// Получает описание таблицы
        /// </summary>
        /// <param name="key">Объект разбора SQL</param>
        public IndexStorage FindTable(DbStructure.Tables.TableKey key)
        {
            // A null key throws NullReferenceException. An empty key.Name returns null through
            // FindTableByName.
            return FindTableByName(key.Name);
        }
        public IndexStorage GetOrAddTable(DbStructure.Tables.TableKey key)
        {
            IndexStorage table;
            // Looks up by key.Name, but a new table is built from key.ShortName and key.Dbo and
            // filed under its own Name. A null key.Name throws here.
            if(Tables.TryGetValue(key.Name, out table))
            {
                return table;
            }
            table = new IndexStorage(key.ShortName, key.Dbo);
            AddTable(table);
            return table;
        }
        public void AddTable(IndexStorage table)
        {
            // Add throws on a duplicate or null Name rather than replacing the stored table.
            Tables.Add(table.Name, table);
        }
        public override string TagName()
        {
            return "Database";
        }
        public override XmlNode ToXml(XmlDocument document)
        {
            XmlNode root = document.CreateElement("Database");
            AppendAttribute(root, "Name", Name);
            AppendAttribute(root, "Server", Server);
            AppendAttribute(root, "Type", DatabaseType);
            // Sections are written in the order Types, Schemas, Tables, Views, StoredProcedures,
            // Functions. A section with no items gets no container element, and since ParseXml
            // reads by path, the order is not needed on read.
            if(Types.Count > 0)
            {
                XmlNode container = AppendElement(root, "Types");
                foreach(Schema.DataTypes.DataType item in Types)
                    container.AppendChild(item.ToXml(document));
            }
            if(Schemas.Count > 0)
            {
                XmlNode container = AppendElement(root, "Schemas");
                foreach(SchemaNode item in Schemas)
                    container.AppendChild(item.ToXml(document));
            }
            if(Tables.Count > 0)
            {
                XmlNode container = AppendElement(root, "Tables");
                foreach(IndexStorage item in Tables.Values)
                    container.AppendChild(item.ToXml(document));
            }
            if(Views.Count > 0)
            {
                XmlNode container = AppendElement(root, "Views");
                foreach(Migrations.Views.ViewDefinition item in Views)
                    container.AppendChild(item.ToXml(document));
            }
            if(StoredProcedures.Count > 0)
            {
                XmlNode container = AppendElement(root, "StoredProcedures");
                foreach(StoredProcedureNode item in StoredProcedures)
                    container.AppendChild(item.ToXml(document));
            }
            if(Functions.Count > 0)
            {
                XmlNode container = AppendElement(root, "Functions");
                foreach(Schema.Functions.Function item in Functions)
                    container.AppendChild(item.ToXml(document));
            }
            return root;
        }
        public bool IsSameDatabase(ScriptNode other)
        {
            // other must not be null. Its Name and Server are matched against this instance.
            return MatchesServerAndName(other.Name, other.Server);
        }
        public bool NameEquals(string name)
        {
            return ListComparer.IsEqualIgnoreCase(Name, name);
        }
        public bool MatchesServerAndName(string name, string server)
        {
            // The two arrays pair up by position, Server with server and Name with name, so the
            // name-first parameter order does not carry into the comparison.
            return ListComparer.AllEqualIgnoreCase(new string[] { Server, Name }, new string[] { server, name });
        }
    }
}

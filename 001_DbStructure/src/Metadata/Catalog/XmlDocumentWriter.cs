/*
 * Holds a list of database descriptions and answers catalog queries across all of them: lists of
 * function, procedure, table, type and view names, a merged table map, and lookups of a database
 * or a table. Every query walks Databases in list order. Each list method returns null, not an
 * empty list, when it finds nothing. ToXmlDocument and Save2 write the list under a Databases
 * root, one element per database built by ScriptNode.ToXml. LoadFile and ReadFrom rebuild the list
 * by passing each Database child element to ScriptNode.ParseXml.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Metadata.Model;
using Migrations.Tables;

namespace Metadata.Catalog
{
    /// <summary>
    /// Структура информации о данных
    /// </summary>
    public class XmlDocumentWriter
    {
        /// <summary>
        /// Список обрабатываемых баз
        /// </summary>
        public ArrayList Databases = new ArrayList();

        /// <summary>
        /// Databases is an untyped ArrayList, so each foreach casts its items to ScriptNode, and
        /// any other object in it throws InvalidCastException. Function names are gathered in list
        /// order, null or empty names are skipped and duplicates are kept: two databases that each
        /// hold a function F give [F, F].
        /// </summary>
        public ArrayList GetFunctionNames()
        {
            // An empty Databases list and a list with no usable names both give null, so callers
            // must test for null.
            if(Databases.Count == 0)
                return null;
            ArrayList names = new ArrayList();
            foreach(Metadata.Model.ScriptNode database in Databases)
                foreach(Schema.Functions.Function item in database.Functions)
                    if(item.Name != null && item.Name.Length > 0)
                        names.Add(item.Name);
            if(names.Count == 0)
                return null;
            return names;
        }
        public ArrayList GetStoredProcedureNames()
        {
            if(Databases.Count == 0)
                return null;
            ArrayList names = new ArrayList();
            foreach(Metadata.Model.ScriptNode database in Databases)
                foreach(StoredProcedures.StoredProcedureNode item in database.StoredProcedures)
                    if(item.Name != null && item.Name.Length > 0)
                        names.Add(item.Name);
            if(names.Count == 0)
                return null;
            return names;
        }
        /// <summary>
        /// Получает список имен всех таблиц
        /// </summary>
        public ArrayList GetTableNames()
        {
            if(Databases.Count == 0)
                return null;
            ArrayList names = new ArrayList();
            // Names come straight from the dictionary keys, so there is no empty-name filter.
            // Within one database they follow the sorted key order, and a table found in two
            // databases appears twice.
            foreach(Metadata.Model.ScriptNode database in Databases)
                foreach(string tableName in database.Tables.Keys)
                    names.Add(tableName);
            if(names.Count == 0)
                return null;
            return names;
        }
        /// <summary>
        /// Получает все таблицы всех баз
        /// </summary>
        public Dictionary<string, IndexStorage> GetTables()
        {
            if(Databases.Count == 0)
                return null;
            Dictionary<string, IndexStorage> tables = new Dictionary<string, IndexStorage>();
            // Assigning through the indexer instead of Add lets a later database overwrite an
            // earlier entry with the same table name, so the map keeps the last one in list order
            // instead of throwing.
            foreach(Metadata.Model.ScriptNode database in Databases)
                foreach(KeyValuePair<string, IndexStorage> entry in database.Tables)
                    tables[entry.Key] = entry.Value;
            if(tables.Count == 0)
                return null;
            return tables;
        }
        /// <summary>
        /// Получает список имен типов
        /// </summary>
        public ArrayList GetTypeNames()
        {
            if(Databases.Count == 0)
                return null;
            ArrayList names = new ArrayList();
            // Follows the same pattern as GetFunctionNames, over each database's Types list.
            foreach(Metadata.Model.ScriptNode database in Databases)
                foreach(Schema.DataTypes.DataType item in database.Types)
                    if(item.Name != null && item.Name.Length > 0)
                        names.Add(item.Name);
            if(names.Count == 0)
                return null;
            return names;
        }
        /// <summary>
        /// Получает список имен представлений
        /// </summary>
        public ArrayList GetViewNames()
        {
            if(Databases.Count == 0)
                return null;
            ArrayList names = new ArrayList();
            foreach(Metadata.Model.ScriptNode database in Databases)
                foreach(Migrations.Views.ViewDefinition item in database.Views)
                    if(item.Name != null && item.Name.Length > 0)
                        names.Add(item.Name);
            if(names.Count == 0)
                return null;
            return names;
        }
        /// <summary>
        /// Получает базу данных по имени
        /// </summary>
        /// <param name="name">Имя базы</param>
        public ScriptNode FindDatabase(string name)
        {
            // A null or empty name skips the scan and returns null. Otherwise the first database
            // in list order for which NameEquals holds is returned.
            if(!String.IsNullOrEmpty(name))
                foreach(ScriptNode database in Databases)
                    if(database.NameEquals(name))
                        return database;
            return null;
        }
        /// <summary>
        /// Получает базу данных по серверу и имени
        /// </summary>
        /// <param name="name">Имя базы</param>
        /// <param name="server">Имя сервера</param>
        public ScriptNode FindDatabaseByServerAndName(string name, string server)
        {
            // Both parts must be non-empty. They are passed on in the same name-then-server order,
            // and the first match in list order wins.
            if(!String.IsNullOrEmpty(name) && !String.IsNullOrEmpty(server))
                foreach(ScriptNode database in Databases)
                    if(database.MatchesServerAndName(name, server))
                        return database;
            return null;
        }
        /// <summary>
        /// Получает описание таблицы в любой базе данных
        /// </summary>
        /// <param name="tableName">Таблица</param>
        public IndexStorage FindTable(string tableName)
        {
            if(!String.IsNullOrEmpty(tableName))
                foreach(ScriptNode database in Databases)
                {
                    // Databases are asked in list order, so when two of them hold the same table
                    // name, the one listed first is returned.
                    IndexStorage table = database.FindTableByName(tableName);
                    if(table != null)
                        return table;
                }
            return null;
        }
        /// <summary>
        /// Получает описания баз данных в XML формате
        /// </summary>
        public XmlDocument ToXmlDocument()
        {
            XmlDocument document = new XmlDocument();
            // The declaration goes in before the root element. Database elements then follow list
            // order, which is the order ReadFrom restores.
            document.AppendChild(document.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlNode root = document.AppendChild(document.CreateElement("Databases"));
            foreach(Metadata.Model.ScriptNode database in Databases)
                root.AppendChild(database.ToXml(document));
            return document;
        }
        /// <summary>
        /// Загружает описание баз данных из XML файла
        /// </summary>
        /// <param name="path">Путь к файлу</param>
        public static XmlDocumentWriter LoadFile(string path)
        {
            XmlTextReader reader = null;
            try
            {
                reader = new XmlTextReader(path);
                // A null resolver keeps the reader from fetching external resources, such as a
                // DTD, that the file refers to.
                reader.XmlResolver = null;
                return ReadFrom(reader);
            }
            finally
            {
                // Closing in finally releases the file whether ReadFrom returns or throws. The
                // null check covers a constructor that threw before reader was assigned.
                if(reader != null)
                    reader.Close();
            }
        }
        /// <summary>
        /// Загружает описание баз данных из объекта чтения XML
        /// </summary>
        /// <param name="reader">Объект чтения XML</param>
        public static XmlDocumentWriter ReadFrom(XmlReader reader)
        {
            XmlDocumentWriter result = new XmlDocumentWriter();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            // Load reads the whole input into memory. It throws XmlException on input that is not
            // well-formed or has no root element, before any database is created.
            document.Load(reader);
            // A bare name matches only the direct Database children of the root, whatever the root
            // is called. Nested or differently named elements are ignored, and a null from
            // ParseXml is dropped.
            foreach(XmlNode node in document.DocumentElement.SelectNodes("Database"))
            {
                Metadata.Model.ScriptNode database = Metadata.Model.ScriptNode.ParseXml(node);
                if(database != null)
                    result.Databases.Add(database);
            }
            return result;
        }
        /// <summary>
        /// Выполняет запись описания баз данных в объект записи XML
        /// </summary>
        /// <param name="writer">Объект записи</param>
        public void Save2(XmlWriter writer)
        {
            // Builds a new document on each call and writes it to the caller's writer, which stays
            // owned by the caller.
            ToXmlDocument().Save(writer);
        }
    }
}

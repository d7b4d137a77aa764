/*
 * Builds XML schema-change documents from class metadata looked up through ServiceLocator. Each
 * public Build method creates an XmlDocumentWriter holding one ScriptNode, fills that node through
 * AddTableChanges, AddAttributeChange or AddUniqueIndexChange, and serializes the writer. Changes
 * pile up on per-table IndexStorage objects got through GetOrAddTable, split into lists for
 * created, added, altered and dropped columns, foreign keys, reference-table conversions, unique
 * constraints and indexes. Before adding a column or key, the code usually checks whether that
 * storage already holds it. ApplyColumnSize, EnsurePrimaryKey and AddForeignKeyInfo are shared
 * helpers for sizing columns, setting a single-column primary key and recording foreign-key info.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using DBStructure;
using DbStructure.Columns;
using DbStructure.Defaults;
using DbStructure.RefTables;
using Schema.ForeignKeys;
using Schema.IndexColumns;
using Schema.Indexes;
using Schema.PrimaryKeys;
using Metadata.Catalog;
using Metadata.Model;
using Migrations.Tables;
using Migrations.Constraints;
using DbStructure.Tables;

namespace SchemaXmlExport
{
    /// <summary>
    /// Holds no state of its own; everything built goes into the ScriptNode passed in or created by
    /// a Build method, so results from several calls can share one script.
    /// </summary>
    public static class ChangeXmlBuilder
    {

        /// <summary>
        /// Describes the whole table for className, treating every one of its own attributes as
        /// AttributeUpdType.CreateTable.
        /// </summary>
        public static XmlDocument BuildTableXml(string className)
        {
            XmlDocumentWriter xd = new XmlDocumentWriter();
            ScriptNode db = new ScriptNode();

            xd.Databases.Add(db);
            AddTableChanges(db, ServiceLocator.GetInstance().GetTable(className));

            return xd.ToXmlDocument();
        }


        /// <summary>
        /// Does nothing unless the table is a database table, then adds the key link to the base
        /// table, the table's own attributes and, where needed, the type_ column.
        /// </summary>
        public static void AddTableChanges(ScriptNode script, TableInfo tableInfo)
        {

            if (tableInfo.IsDbTable())
            {
                // A non-view table whose entity differs from its base table's entity stores its
                // row in a separate table, so it needs its own key column joined to the base
                // table's key.
                if ((tableInfo.GetBaseTable() != null) && (!tableInfo.GetTableMap().GetEntity().IsView) && tableInfo.GetTableMap().GetEntity().Name != tableInfo.GetBaseTable().GetTableMap().GetEntity().Name)
                {
                    ColumnInfo keyColumn = tableInfo.GetKeyColumn();

                    // GetOrAddTable returns the existing storage when the entity is already in the
                    // script, so repeated calls add to the same node.
                    IndexStorage cls = script.GetOrAddTable(tableInfo.GetTableMap().GetEntity());
                    // Skips the key setup if a column with this name is already recorded, which
                    // keeps a second call for the same table from duplicating it.
                    if (cls.FindColumn(((AttributeInfo)keyColumn).GetMapping().GetColumnName()) == null)
                    {
                        // The key column takes the database type of the key attribute;
                        // ApplyColumnSize then copies its length or precision and scale.
                        Column keyField = new Column(((AttributeInfo)keyColumn).GetMapping().GetColumnName(), keyColumn.GetDbType(), false, null, false);
                        ApplyColumnSize(keyField, keyColumn);


                        // Makes this key column the table's single-column primary key before the
                        // column is added.
                        EnsurePrimaryKey(cls, keyField);


                        cls.Columns.Add(keyField);

                        // The foreign key points from this table's key column to the column of the
                        // same name in the base table, using the base entity's short name and Dbo
                        // schema.
                        cls.ForeignKeys.Add(new ForeignKey(ForeignKey.BuildForeignKeyName(tableInfo.GetBaseTable().GetTableMap().GetEntity().ShortName, tableInfo.GetTableMap().GetEntity().ShortName, ((AttributeInfo)keyColumn).GetMapping().GetColumnName()),
                            tableInfo.GetBaseTable().GetTableMap().GetEntity().ShortName, tableInfo.GetBaseTable().GetTableMap().GetEntity().Dbo, ((AttributeInfo)keyColumn).GetMapping().GetColumnName(), ((AttributeInfo)keyColumn).GetMapping().GetColumnName(), false));
                    }
                }

                // Attributes also present in the base table's attributes are skipped, since they
                // belong to the base table's columns.
                foreach (AttributeInfo fd in tableInfo.GetAttributes())
                {
                    if (tableInfo.GetBaseTable() == null || (!tableInfo.GetBaseTable().GetAttributes().Contains(((AttributeBase)fd).GetAttributeName())))
                        AddAttributeChange(script, fd, AttributeUpdType.CreateTable);
                }



                /// если в классе иерархии классов есть метод определения 
                /// разновидности объекта (DerivedFieldByValueMethod),
                /// то для этого класса аттрибут тип (type_) должен 
                /// быть определен как аттрибут основной таблицы класса.
                if ((ServiceLocator.GetInstance().GetMethodRegistry().GetDerivedTypeMethods(tableInfo).GetCount() > 0) &&
                    (((AttributeInfo)tableInfo.GetKeyColumn()).GetMapping().GetTableKey().Name == tableInfo.GetTableMap().GetEntity().Name))
                {
                    // Reached only when derived-type methods exist and the key column maps to this
                    // very entity, so type_ goes into the table that holds the key.
                    IndexStorage cls = script.GetOrAddTable(tableInfo.GetTableMap().GetEntity());
                    // Guards against adding type_ twice when the method runs again for the same
                    // table.
                    if (cls.FindColumn("type_") == null)
                    {
                        // type_ is an int column whose foreign key targets EntityID in T_ENTITIES
                        // under the VCLib schema.
                        Column type_Field = new Column("type_", "int", false, null, false);
                        cls.Columns.Add(type_Field);
                        cls.ForeignKeys.Add(new ForeignKey(
                            ForeignKey.BuildForeignKeyName("T_ENTITIES", tableInfo.GetTableMap().GetEntity().ShortName, "type_"),
                                "T_ENTITIES", "VCLib", "EntityID", "type_", false));
                    }
                }
            }
        }

        /// <summary>
        /// Формирование Xml 
        /// (сформированный файл - структура отдельной таблицы)
        /// </summary>
        public static XmlDocument BuildAttributeXml(string className, string attributeName, AttributeUpdType updType)
        {
            XmlDocumentWriter xd = new XmlDocumentWriter();
            ScriptNode db = new ScriptNode(string.Empty);
            xd.Databases.Add(db);

            // Looks the attribute up by name in the class's attributes and records one change of
            // the given kind.
            AddAttributeChange(db, ServiceLocator.GetInstance().GetTable(className).GetAttributes()[attributeName], updType);

            return xd.ToXmlDocument();
        }
        
        /// <summary>
        /// Формирование Xml 
        /// (сформированный файл - структура отдельной таблицы)
        /// </summary>
        public static XmlDocument BuildAttributesXml(string className, IEnumerable<string> attributeNames, AttributeUpdType updType)
        {
            XmlDocumentWriter xd = new XmlDocumentWriter();
            ScriptNode db = new ScriptNode(string.Empty);
            xd.Databases.Add(db);
            // Unique-index requests are routed here because AddAttributeChange ignores
            // CreateUniqueIndex; all named attributes form one index rather than one change each.
            if (updType == AttributeUpdType.CreateUniqueIndex)
            {
                // With no names the list stays empty and AddUniqueIndexChange fails when it reads
                // the first element.
                List<AttributeInfo> attributes = new List<AttributeInfo>();
                foreach (string name in attributeNames)
                    attributes.Add(ServiceLocator.GetInstance().GetTable(className).GetAttributes()[name]);
                AddUniqueIndexChange(db, attributes);
            }
            else
            {
                // Every other update type records a separate change per attribute, in the order
                // the names are given.
                foreach (string name in attributeNames)
                AddAttributeChange(db, ServiceLocator.GetInstance().GetTable(className).GetAttributes()[name], updType);
            }
            return xd.ToXmlDocument();
        }

        /// <summary>
        /// Формирование XML (сформированный файл - структура отдельной таблицы)
        /// </summary>
        public static void AddAttributeChange(ScriptNode script, AttributeInfo attribute, AttributeUpdType updType)
        {

            // Excluded attributes produce no change at all.
            if (!(attribute.IsExcluded()))
            {
                // The main branch takes only own, single-valued, materialized, non-computed
                // attributes of a non-view table; otherwise only a foreign attribute on
                // AddAttribute is handled below.
                if (attribute.IsMaterialized() && !attribute.IsInherited() && !(attribute.IsMultiValued()) && (!attribute.GetMapping().IsComputed() && ((!attribute.GetMapping().GetTableKey().IsView)) && (updType != AttributeUpdType.CreateUniqueIndex)))
                {
                    IndexStorage ce = script.GetOrAddTable(attribute.GetMapping().GetTableKey());
                    // td tells whether this column is already recorded for the table, and stops it
                    // from being added twice.
                    bool td = ce.FindColumn(attribute.GetMapping().GetColumnName()) != null;
                    // The else further down pairs with this whole condition, so a column attribute
                    // that is already recorded falls through to the foreign-key and reference
                    // checks.
                    if (attribute.IsColumn() && !td)
                    {
                        ColumnInfo cnd = (ColumnInfo)attribute;

                        // A column with a reference table keeps its values in a separate lookup
                        // table with Id and Value columns, and the owner column becomes an int
                        // pointing at Id.
                        if (attribute.GetMapping().GetRefTable() != null)
                        {
                            // For AlterAttribute or DropAttribute nothing is recorded here, yet
                            // the return below still ends the method.
                            if ((updType == AttributeUpdType.CreateTable) || (updType == AttributeUpdType.AddAttribute) ||
                                (updType == AttributeUpdType.ConvertToRefTable))
                            {
                                // FindTable is used instead of GetOrAddTable to learn whether the
                                // lookup table is new in this script; if another attribute already
                                // created it, only the owner column and foreign key are added.
                                IndexStorage ie = script.FindTable(attribute.GetMapping().GetRefTable());
                                // The Value column takes the attribute's own type and size, while
                                // the owner column is always int.
                                Column idk = new Column("Value", cnd.GetDbType(),
                                    false, null, false);
                                ApplyColumnSize(idk, cnd);
                                if (ie == null)
                                {
                                    ie = script.GetOrAddTable(attribute.GetMapping().GetRefTable());
                                    // Id is an int column and becomes the lookup table's sole
                                    // primary key.
                                    Column fs = new Column("Id",
                                        "int", false, null, true);
                                    ie.Columns.Add(fs);
                                    ie.Columns.Add(idk);
                                    EnsurePrimaryKey(ie, fs);
                                }

                                // The owner column is nullable unless the attribute is required.
                                Column fie = new Column(attribute.GetMapping().GetColumnName(),
                                    "int", !((AttributeBase)attribute).IsRequired(), null, false);


                                if (updType == AttributeUpdType.CreateTable)
                                    ce.Columns.Add(fie);
                                else
                                    if (updType == AttributeUpdType.AddAttribute)
                                        ce.AddColumns.Add(fie);
                                    else
                                        if (updType == AttributeUpdType.ConvertToRefTable)
                                        {
                                            // A conversion entry carries the lookup table name and
                                            // the new column definition, instead of a plain add.
                                            ConvertToRefTable2 cstr = new ConvertToRefTable2();
                                            cstr.SetName(ie.Name2);
                                            cstr.ColumnDefinition = fie;
                                            ce.RefTableConversions.Add(cstr);
                                        }


                                // The foreign key is recorded for all three update types, named
                                // from lookup table, owner table and column, and references Id.
                                ce.ForeignKeys.Add(new ForeignKey(ForeignKey.BuildForeignKeyName(ie.Name2, ce.Name2, fie.GetName()),
                                    ie.Name2, ie.Schema, "Id", fie.GetName(), false));
                            }


                            return;
                        }
                        {
                            // Plain column: nullability follows IsRequired, and the update type
                            // and identity flag are passed to the column.
                            Column fs = new Column(attribute.GetMapping().GetColumnName(), cnd.GetDbType(),
                                    !((AttributeBase)attribute).IsRequired(), null, updType, cnd.IsIdentity());
                            ApplyColumnSize(fs, cnd);
                            // A primary-key attribute is forced non-nullable and made the table's
                            // sole primary key.
                            if (attribute.IsPrimaryKey())
                            {
                                fs.SetIsNullable(false);
                                EnsurePrimaryKey(ce, fs);
                            }
                            // A default value becomes a named default constraint, its text taken
                            // from ToString of the value.
                            if (cnd.GetDefaultValue() !=null)
                                fs.DefaultConstraint = new DefaultConstraint(DefaultConstraint.BuildDefaultConstraintName(ce.Name2, fs.GetName()), cnd.GetDefaultValue().ToString());

                            // Each update type goes into its own list; ConvertToRefTable records
                            // nothing for a plain column.
                            if (updType == AttributeUpdType.CreateTable)
                            {
                                ce.Columns.Add(fs);
                                return;
                            }

                            if (updType == AttributeUpdType.AddAttribute)
                            {
                                ce.AddColumns.Add(fs);
                                return;
                            }

                            if (updType == AttributeUpdType.AlterAttribute)
                            {
                                ce.AlterColumns.Add(fs);
                                return;
                            }

                            if (updType == AttributeUpdType.DropAttribute)
                            {
                                ce.DropColumns.Add(fs);
                                return;
                            }
                        }

                    }
                    else
                        if (attribute.IsForeignKeyColumn())
                        {
                            // AlterAttribute records nothing for a foreign-key column.
                            if ((updType == AttributeUpdType.CreateTable) || (updType == AttributeUpdType.AddAttribute) ||
                                (updType == AttributeUpdType.ConvertToRefTable) || (updType == AttributeUpdType.DropAttribute))
                            {
                                ForeignKeyColumn cnd = (ForeignKeyColumn)attribute;
                                // t is the key column of the referenced table and schema is its
                                // entity; the local column copies t's type and size.
                                ColumnInfo t = ((ReferenceInfo)cnd).GetTable().GetKeyColumn();
                                TableKey schema = ((ReferenceInfo)cnd).GetTable().GetTableMap().GetEntity();
                                // The column is added only when missing, but the foreign key logic
                                // below runs either way.
                                if (!td)
                                {
                                    Column fs = new Column(attribute.GetMapping().GetColumnName(), t.GetDbType(),
                                               !((AttributeBase)attribute).IsRequired(), null, updType, false);
                                    ApplyColumnSize(fs, t);
                                    // For ConvertToRefTable no column is added, only the foreign
                                    // key.
                                    if (updType == AttributeUpdType.CreateTable)
                                        ce.Columns.Add(fs);
                                    else
                                        if (updType == AttributeUpdType.AddAttribute)
                                            ce.AddColumns.Add(fs);
                                        else
                                            if (updType == AttributeUpdType.DropAttribute)
                                                ce.DropColumns.Add(fs);
                                }

                                // A drop records the foreign key for removal unless the target is
                                // a view or an equal drop, matched on target short name, target
                                // key column and local column, is already listed.
                                if (updType == AttributeUpdType.DropAttribute)
                                {
                                    if (!schema.IsView && ce.FindDroppedForeignKey(schema.ShortName,
                                                                                   ((AttributeInfo)t).GetMapping().GetColumnName(),
                                                                                   ((AttributeInfo)cnd).GetMapping().GetColumnName()) == null)
                                        ce.DropForeignKeys.Add(
                                            new ForeignKey(ForeignKey.BuildForeignKeyName(schema.ShortName, ((AttributeInfo)cnd).GetMapping().GetTableKey().ShortName,
                                                ((AttributeInfo)cnd).GetMapping().GetColumnName()), schema.ShortName, schema.Dbo, ((AttributeInfo)t).GetMapping().GetColumnName(), ((AttributeInfo)cnd).GetMapping().GetColumnName(), true));
                                }
                                else
                                    if (!schema.IsView && ce.FindForeignKey(schema.ShortName,
                                                                            ((AttributeInfo)t).GetMapping().GetColumnName(),
                                                                            ((AttributeInfo)cnd).GetMapping().GetColumnName()) == null)
                                        ce.ForeignKeys.Add(new ForeignKey(ForeignKey.BuildForeignKeyName(schema.ShortName,
                                             ((AttributeInfo)cnd).GetMapping().GetTableKey().ShortName,
                                             ((AttributeInfo)cnd).GetMapping().GetColumnName()), schema.ShortName,
                                              schema.Dbo, ((AttributeInfo)t).GetMapping().GetColumnName(),
                                              ((AttributeInfo)cnd).GetMapping().GetColumnName(), false));

                                // On CreateTable, a foreign attribute in the referenced table
                                // whose source is this attribute and whose table is the referenced
                                // table triggers recording foreign-key info on this table; the
                                // first match ends the method.
                                if (updType == AttributeUpdType.CreateTable)
                                    foreach (AttributeInfo fde in ((ReferenceInfo)cnd).GetTable().GetAttributes().Values)
                                        if (fde.IsForeign() &&
                                            ((AttributeBase)((ForeignAttribute)fde).GetSource()).GetAttributeName() == ((AttributeBase)cnd).GetAttributeName() &&
                                            ((ReferenceInfo)(ForeignAttribute)fde).GetTable().Name == ((AttributeInfo)cnd).GetReferencedTable().Name)
                                        {
                                            AddForeignKeyInfo(ce, ((AttributeInfo)cnd).GetMapping().GetColumnName(),
                                                ((AttributeInfo)((AttributeInfo)cnd).GetReferencedTable().GetKeyColumn()).GetMapping().GetColumnName(),
                                                !((AttributeBase)attribute).IsRequired());

                                            return;

                                        }


                            }
                        }
                        else
                            if ((attribute.IsReference()) & (!td))
                            {
                                Column fs = new Column(attribute.GetMapping().GetColumnName(), "int", !((AttributeBase)attribute).IsRequired(), null, updType, false);
                                if (updType == AttributeUpdType.CreateTable)
                                {
                                    ce.Columns.Add(fs);
                                    return;
                                }

                                if (updType == AttributeUpdType.AddAttribute)
                                {
                                    ce.AddColumns.Add(fs);
                                    return;
                                }

                                if (updType == AttributeUpdType.DropAttribute)
                                {
                                    ce.DropColumns.Add(fs);
                                    return;
                                }
                            }
                }
                else
                    if (attribute.IsForeign() && (updType == AttributeUpdType.AddAttribute))
                {

                    // If the attribute is not a ForeignAttribute the cast yields null and nothing
                    // is recorded.
                    ForeignAttribute fdesc =
                        attribute as ForeignAttribute;
                    if (fdesc != null)
                        AddForeignKeyInfo(script.GetOrAddTable(fdesc.GetSource().GetMapping().GetTableKey()), 
                            fdesc.GetSource().GetMapping().GetColumnName(), 
                            ((AttributeInfo)fdesc.GetSource().GetReferencedTable().GetKeyColumn()).GetMapping().GetColumnName(),
                            !((AttributeBase)fdesc.GetSource()).IsRequired()
                                    );
                    
                }
            }
        }



        #region Функции собранные из кода


        #region New logic

        /// <summary>
        /// All attributes must map to one table, taken from the first; the table is added to the
        /// script before the check, so a mismatch throws after its storage exists but before any
        /// index is added.
        /// </summary>
        public static void AddUniqueIndexChange(ScriptNode script, List<AttributeInfo> attributes)
        {


            IndexStorage ent = script.GetOrAddTable(attributes[0].GetMapping().GetTableKey());
            // Unique is an int flag; 1 marks the index as unique.
            Index uc = new Index() { Unique = 1 };
            foreach (AttributeInfo attr in attributes)
            {
                if (attr.GetMapping().GetTableKey().Name != ent.GetName())
                    throw new Exception("Действие не допустимо. Выбраны атрибуты из разных таблиц.");
                IndexColumn uf = new IndexColumn();
                // The index column is named after the attribute's mapped column name.
                uf.SetName(attr.GetMapping().GetColumnName());
                uc.Columns.Add(uf);
            }
            // The index is added only after every column passed the table check.
            ent.AddIndex(uc);
        }
        
        #endregion


        /// <summary>
        /// задать размерность колонки (длина, точность, масштаб)
        /// </summary>
        private static void ApplyColumnSize(Column column, ColumnInfo columnInfo)
        {
            // Only string and numeric types get sizes; others keep the column as built. A length
            // of -1 becomes "255", for example varchar of -1 gives "255" and of 50 gives "50".
            if (columnInfo.GetDbType() == "varchar" || columnInfo.GetDbType() == "string" || columnInfo.GetDbType() == "char")
            {
                column.SetLength(columnInfo.GetLength() == -1 ? "255" : columnInfo.GetLength().ToString());
                return;
            }
            if (columnInfo.GetDbType() == "decimal" || columnInfo.GetDbType() == "float")
            {
                // Unset precision and scale (-1) default to 31 and 10; decimal with precision 18
                // and scale -1 gives "18" and "10".
                column.SetPrecision(columnInfo.GetPrecision() == -1 ? "31" : columnInfo.GetPrecision().ToString());
                column.SetScale(columnInfo.GetScale() == -1 ? "10" : columnInfo.GetScale().ToString());
            }
        }

        /// <summary>
        /// определить первичный ключ таблицы по колонке
        /// </summary>
        private static void EnsurePrimaryKey(IndexStorage table, Column column)
        {
            // Creates a clustered primary key when the table has none yet.
            if (table.PrimaryKeyDefinition == null)
            {
                table.PrimaryKeyDefinition = new PrimaryKey();
                table.PrimaryKeyDefinition.Clustered = 1;
            }
            // Rebuilds the key only if it is not already exactly this one column; a key on (a, b)
            // called with c becomes (c), while a second call with c changes nothing.
            if (table.PrimaryKeyDefinition.Columns.Count != 1 || ((IndexColumn)table.PrimaryKeyDefinition.Columns[0]).GetName() != column.GetName())
            {
                // The key name is rebuilt from the table's Name2 whenever the columns are
                // replaced.
                table.PrimaryKeyDefinition.SetName(PrimaryKey.BuildPrimaryKeyName(table.Name2));
                table.PrimaryKeyDefinition.Columns = new System.Collections.ArrayList(1);
                IndexColumn keyColumn = new IndexColumn();
                keyColumn.SetName(column.GetName());
                table.PrimaryKeyDefinition.Columns.Add(keyColumn);
            }
        }

        /// <summary>
        /// добавить описание внешней связи, если такой еще нет
        /// </summary>
        private static void AddForeignKeyInfo(IndexStorage table, string columnName, string referencedColumn, bool isNullable)
        {
            // Builds a one-column foreign-key description named from the table and column, holding
            // the referenced key column and the local column's nullability.
            ForeignKeyInfo info = new ForeignKeyInfo();
            IndexColumn column = new IndexColumn();
            column.SetName(columnName);
            info.Columns.Add(column);
            info.SetName(ForeignKeyInfo.BuildConstraintName(table.Name2, columnName));
            info.KeyColumn = referencedColumn;
            info.IsColumnNullable = isNullable;
            // Adding is skipped when FindUniqueConstraint already returns a match, so repeated
            // calls for the same column add one entry.
            if (table.FindUniqueConstraint(info) == null)
                table.UniqueConstraints.Add(info);
        }

        #endregion

    }

}

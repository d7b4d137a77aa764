/*
 * Serves records of downloaded reference books by OID, version, column name and column value, and
 * reports the latest downloaded version of a reference book found by its code. StoreState loads
 * the downloaded reference-book versions into two static maps, one from OID to its versions in
 * ascending order and one from code to OID, and every later lookup reads them. A Get request
 * resolves the version, looks in the inherited four-level cache under the reader lock, and on a
 * miss queries the database through GetFromFillhouse and stores the result with AddToCache under
 * the writer lock. The static maps stay null until StoreState has run, and the lookups read them
 * without a null check.
 */
namespace EhrItems
{
    using System;
    using System.Collections.Generic;
    using VCLib.Common;
    using EHR.Entities;
    using Expression = global::ConfigOption;
    
    /// <summary>
    /// Layout of the inherited storage: reference-book OID, then version, then column name, then
    /// column value, leading to the found record.
    /// </summary>
    public class EhrItemsHolder : DictionaryHolder<string, global::System.Collections.Generic.SortedList<System.Version, System.Collections.Generic.Dictionary<string, global::System.Collections.Generic.Dictionary<string, AttributeValue>>>>
    {
        /// <summary>
        /// Maps a reference-book OID to its downloaded records keyed by parsed version. SortedList
        /// keeps versions in ascending order, so the last key is the newest. It is static, so all
        /// instances share it, and each StoreState replaces it.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, System.Collections.Generic.SortedList<System.Version, EhrColumns>> downloadedVersions;

        /// <summary>
        /// Maps a reference-book code to its OID; when several records share a code, the first one
        /// read wins.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> entitiesVersions;

        public EhrItemsHolder()
        {
            base.SetPresentationText("Серверный холдер получения записей справочников");
        }

        /// <summary>
        /// Adds the keys of two other holders to the dependencies the base reports.
        /// </summary>
        public override IList<LookupKey> GetDependencies()
        {
            IList<LookupKey> holderDependence = base.GetDependencies();
            holderDependence.Add(ConstantsServer.HolderFactoryName_RusRefBooksHolder);
            holderDependence.Add(ConstantsEhr.HolderFactoryName_RusMdn366Holder);
            return holderDependence;
        }

        protected override void StoreState(Dictionary<string, object> staticItems)
        {
            base.StoreState(staticItems);
            // The writer lock covers the whole rebuild of both static maps and is released in
            // finally even when the query fails.
            this.DoWriterLock();
            try
            {
                EntityQuery filter = new EntityQuery("EHR.EHR_RUS_REF_BOOKS");
                filter.SetAttributes(new AttributeSet(ExpressionType.IdField));
                // Also requests the entity name through the Entities path of each record.
                filter.Attributes.AddPath(new PriteTra.Expression.Path(new Expression[] { EhrColumns.Entities, ExpressionType.Name }));
                // Two conditions, on Oid and on isActual, combined with And, select which
                // reference-book records are read.
                DependencyBuilder condition = new DependencyBuilder(QueryOperator.And);
                condition.Add(new BinaryExpression(new PriteTra.Expression.Path(EhrColumns.Oid), new ArrayValue((object)null), true));
                condition.Add(new BinaryExpression(new PriteTra.Expression.Path(EhrColumns.isActual), new ArrayValue((object)null), true));
                filter.Condition = condition;
                List<EntityFactories.EntityRecord> downloadedVersionsCollection = filter.Execute();
                // Both maps are replaced before the loop, so if a later record throws, the error
                // is only logged and the maps stay partly filled.
                downloadedVersions = new Dictionary<string, SortedList<Version, EhrColumns>>(downloadedVersionsCollection.Count);
                entitiesVersions = new Dictionary<string, string>(downloadedVersionsCollection.Count);
                foreach (EhrColumns downloadedRefBook in downloadedVersionsCollection)
                {
                    // For an OID already seen, a parsed version is set through the indexer, so a
                    // duplicate version replaces the earlier record instead of throwing.
                    if (downloadedVersions.TryGetValue(downloadedRefBook.Getoid().Value, out SortedList<Version, EhrColumns> downloadedVersionsOfConcreteRefbook))
                    {
                        if (System.Version.TryParse(downloadedRefBook.Getversion().Value, out Version tmpversion))
                        {
                            downloadedVersionsOfConcreteRefbook[tmpversion] = downloadedRefBook;
                        }
                        else
                        {

                            AppLogger.Instance.Write(string.Format("Ошибка парсинга версии на справочнике {0} версии {1}!", downloadedRefBook.Getname().Value, downloadedRefBook.Getversion().Value), "GetEhrItemsHolder", VCLib.Common.Logging.LogLevel.Error);
                        }
                    }
                    else
                    {
                        // For the first record of an OID, the OID is registered only if its
                        // version parses. An OID whose first record has a bad version is stored
                        // only if a later record with a valid version follows.
                        SortedList<Version, EhrColumns> newVersions = new SortedList<Version, EhrColumns>();
                        if (Version.TryParse(downloadedRefBook.Getversion().Value, out Version tmpversion))
                        {
                            newVersions.Add(tmpversion, downloadedRefBook);
                            downloadedVersions.Add(downloadedRefBook.Getoid().Value, newVersions);
                        }
                        else
                        {

                            AppLogger.Instance.Write(string.Format("Ошибка парсинга версии на справочнике {0} версии {1}!", downloadedRefBook.Getname().Value, downloadedRefBook.Getversion().Value), "GetEhrItemsHolder", VCLib.Common.Logging.LogLevel.Error);
                        }
                    }
                    // The code is mapped to the OID even when this record's version failed to
                    // parse. In that case GetLatestVersion returns null for the code unless some
                    // version of the OID was stored.
                    if (!entitiesVersions.TryGetValue(downloadedRefBook.GetCode(), out string versionsOfConcreteRefbook))
                    {
                        entitiesVersions.Add(downloadedRefBook.GetCode(), downloadedRefBook.Getoid().Value);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and swallowed, so startup continues with whatever the maps
                // hold.
                AppLogger.Instance.Write("Ошибка старта холдера GetEhrItemsHolder! "+ ex.Message, "GetEhrItemsHolder", VCLib.Common.Logging.LogLevel.Error);
            }
            finally
            {
                this.ReleaseWriterLock();
            }
        }

        public override List<ProcessDescriptor> GetProcesses()
        {
            // Registers three process names; the first two are served by the same Get method.
            List<ProcessDescriptor> _result = base.GetProcesses();
            _result.Add(new ProcessDescriptor("GetEhrItemProcess", null));
            _result.Add(new ProcessDescriptor("GetEhrForClientProcess", null));
            _result.Add(new ProcessDescriptor("GetLatestDownloadedVersionDictionaryProcess", null));
            return _result;
        }
        public override void ExecuteProcess(Process actionProcess, ProcessOutput actionOutput)
        {
            // A name not listed in GetProcesses falls to default and leaves the output unset.
            switch (actionProcess.Name)
            {
                case "GetEhrItemProcess":
                case "GetEhrForClientProcess":
                    Get(actionOutput, actionProcess);
                    break;
                case "GetLatestDownloadedVersionDictionaryProcess":
                    GetLatestVersionDictionary(actionProcess, actionOutput);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Возвращает версию указанного справочника
        /// </summary>
        private void GetLatestVersionDictionary(Process actionProcess, ProcessOutput actionOutput)
        {
            // The EhrEntity name is split on underscores, and only a three-part name is used; for
            // A_B_C the code is C. Any other shape, or an unknown code, yields a null output.
            string[] template = actionProcess.GetParameterValue<string>("EhrEntity").Split('_');
            Version latestVersion = null;
            if (template.Length == 3)
            {
                string code = template[2];
                if (entitiesVersions.TryGetValue(code, out string oidOfRefBook))
                {
                    // Passing true makes a missing OID give null instead of an exception.
                    latestVersion = this.GetLatestVersion(oidOfRefBook, true);
                }
            }
            actionOutput[actionProcess] = latestVersion?.ToString();
        }

        /// <summary>
        /// Loads one record of the given reference-book version from the database. The OID and the
        /// exact version must be in downloadedVersions, and a record must match the column value;
        /// otherwise an exception is thrown.
        /// </summary>
        private AttributeValue GetFromFillhouse(string OID, Version VersionOfDictionary, string fieldName, string fieldValue)
        {
            EhrColumns entityDao = null;
            if (downloadedVersions.TryGetValue(OID, out SortedList<Version, EhrColumns> downloadedRefBooks))
            {
                if (!downloadedRefBooks.TryGetValue(VersionOfDictionary, out entityDao))
                {
                    throw new Exception($"Не скачана версия {VersionOfDictionary} справочника {OID}");
                }
            }
            else
            {
                throw new Exception($"Не скачана версия {VersionOfDictionary} справочника {OID}");
            }

            // The query targets the entity type whose definition is found through the descriptor
            // key of the reference-book version record.
            EntityQuery filter = new EntityQuery(EntityFactories.EntityRecord.GetDefinition(entityDao.GetDescriptor().Key.AsInt()).Name);

            filter.SetAttributes(new AttributeSet(ExpressionType.IdField));
            DependencyBuilder condition = new DependencyBuilder(QueryOperator.And);
            // Keeps rows linked to this reference-book version record whose named column equals
            // the value; Top 1 returns only the first match.
            condition.Add(new BinaryExpression(new PriteTra.Expression.Path(AttributeValue.ProcessId), new ItemReference(entityDao, null)));
            condition.Add(new BinaryExpression(new Schema.FieldDescriptor(fieldName), new ArrayValue(fieldValue)));
            filter.Condition = condition;
            filter.Top = 1;
            var entities = filter.Execute();
            if (entities.Count == 0)
            {
                throw new Exception("В справочнике " + entityDao.Getoid().Value + " версии " + entityDao.Getversion().Value + " нет записи с полем " + fieldName + " и значением " + fieldValue);
            }

            AttributeValue entity = entities[0] as AttributeValue;
            // Before returning, the found record is asked to fully load the reference-book version
            // record entry.
            entity.GetDaoDynItems().AddDesiredDaoEntryToLoadFully(entityDao, DaoDynItemsEntriesEnum.IndexedDaosFromLatestVersionsStuff, null);

            return entity;
        }
       
        /// <summary>
        /// Writes one found record into the four-level cache under the writer lock and creates each
        /// missing level. The checks run again under the lock, so when two requests miss the same
        /// key at the same time, the second only overwrites the value in place. Failures are logged
        /// and swallowed, so a caching error never fails the request.
        /// </summary>
        private void AddToCache(string EntityName, Version version, string indexName, string fieldValue, AttributeValue tmpentityDao)
        {
            this.DoWriterLock();
            try
            {
                if (innerHashtable.TryGetValue(EntityName, out SortedList<Version, Dictionary<string, Dictionary<string, AttributeValue>>> sortedDictionaryVersion))
                {
                    if (innerHashtable[EntityName].TryGetValue(version, out Dictionary<string, Dictionary<string, AttributeValue>> indexNameDictionary))
                    {
                        if (innerHashtable[EntityName][version].TryGetValue(indexName, out Dictionary<string, AttributeValue> fieldParameterDictionary))
                        {
                            innerHashtable[EntityName][version][indexName][fieldValue] = tmpentityDao;
                        }
                        else
                        {
                            innerHashtable[EntityName][version].Add(indexName, new Dictionary<string, AttributeValue>());
                            innerHashtable[EntityName][version][indexName].Add(fieldValue, tmpentityDao);
                        }
                    }
                    else
                    {
                        innerHashtable[EntityName].Add(version, new Dictionary<string, Dictionary<string, AttributeValue>>());
                        innerHashtable[EntityName][version].Add(indexName, new Dictionary<string, AttributeValue>());
                        innerHashtable[EntityName][version][indexName].Add(fieldValue, tmpentityDao);
                    }
                }
                else
                {
                    this.innerHashtable.Add(EntityName, new SortedList<Version, Dictionary<string, Dictionary<string, AttributeValue>>>());
                    this.innerHashtable[EntityName].Add(version, new Dictionary<string, Dictionary<string, AttributeValue>>());
                    this.innerHashtable[EntityName][version].Add(indexName, new Dictionary<string, AttributeValue>());
                    this.innerHashtable[EntityName][version][indexName].Add(fieldValue, tmpentityDao);
                }
            }
            catch (Exception)
            {
                AppLogger.Instance.Write("Ошибка кеширования справочника!", "GetEhrItemsHolder", VCLib.Common.Logging.LogLevel.Error);
            }
            finally
            {
                this.ReleaseWriterLock();
            }

        }

        /// <summary>
        /// Reads OID, CurrVersion, Value and Column from the process. For example, an OID X with no
        /// CurrVersion, Column C and Value 5 uses the highest downloaded version of X and returns
        /// the record whose column C equals 5.
        /// </summary>
        private void Get(ProcessOutput actionOutput, Process actionProcess)
        {
            AttributeValue value = null;
            string Oid_DictionaryAttribure = actionProcess.GetParameterValue("OID") as string;
            string Version = actionProcess.GetParameterValue("CurrVersion") as string;
            string ValueOfField = actionProcess.GetParameterValue("Value") as string;
            string NameOfField = actionProcess.GetParameterValue("Column") as string;
            System.Version VersionOfDictionary = null;

            if (Version != null)//1) можно получить по присланной версии
            {
                if (!System.Version.TryParse(Version, out VersionOfDictionary))
                {
                    throw new Exception("Некорректно передана версия в шаблоне!");
                }
            }
            else //2)если версия null , то берем максимальную скачанную версию
            {
                // Throws when the OID has no downloaded version.
                VersionOfDictionary = GetLatestVersion(Oid_DictionaryAttribure);
            }

            // Lookup under the storage's read lock, as AddToCache writes under its write lock; a
            // miss falls through to the database.
            this.DoReaderLock();
            try
            {
            // Each of the four cache levels must be present; a gap at any level leaves value null.
            if (innerHashtable.TryGetValue(Oid_DictionaryAttribure, out SortedList<Version, Dictionary<string, Dictionary<string, AttributeValue>>> sortedDictionaryVersion))
            {
                if (innerHashtable[Oid_DictionaryAttribure].TryGetValue(VersionOfDictionary, out Dictionary<string, Dictionary<string, AttributeValue>> indexNameDictionary))
                {
                    if (innerHashtable[Oid_DictionaryAttribure][VersionOfDictionary].TryGetValue(NameOfField, out Dictionary<string, AttributeValue> conceteFieldDictionary))
                    {
                        if (innerHashtable[Oid_DictionaryAttribure][VersionOfDictionary][NameOfField].TryGetValue(ValueOfField, out AttributeValue tmpEntity))
                        {
                            value = tmpEntity;
                        }
                    }
                }
            }
            }
            finally
            {
                this.ReleaseReaderLock();
            }

            //если не нашли в кэше то привязываемся к заливке в базу и достаем
            if (value == null)
            {
                using (new DisableProcessContext(false))
                {

                    // Throws when no record matches, so nothing is cached for an absent value, and
                    // each such request goes to the database again.
                    value = GetFromFillhouse(Oid_DictionaryAttribure, VersionOfDictionary, NameOfField, ValueOfField);

                    // (значения и формируются только на первичном поиске, дальнейший используется как кэш)
                    //добавление результата в кэш
                    AddToCache(Oid_DictionaryAttribure, VersionOfDictionary, NameOfField, ValueOfField, value);
                }
            }
            actionOutput[actionProcess] = value;
        }

        /// <summary>
        /// Returns the highest downloaded version of an OID, which is the last key of its ascending
        /// SortedList. Version compares its parts as numbers, so with 1.2 and 1.10 downloaded the
        /// result is 1.10. A missing OID throws unless returnNullIfMissing is true.
        /// </summary>
        private Version GetLatestVersion(string oid, bool returnNullIfMissing = false)
        {
            if (downloadedVersions.TryGetValue(oid, out SortedList<Version, EhrColumns> versions))
            {
                return versions.Keys[versions.Count - 1];
            }
            if (!returnNullIfMissing)
            {
                throw new Exception("Не скачан справочник с OID " + oid);
            }
            return null;
        }

        /// <summary>
        /// Key under which this holder is looked up.
        /// </summary>
        public static readonly LookupKey ItemsHolderKey = new LookupKey("EHR", "GetEhrItemsHolder");
    }
}

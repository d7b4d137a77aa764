/*
 * Caches reference-book rows read from EHR.EHR_RUS_REF_BOOKS in a static dictionary keyed by book
 * code, shared by every instance of the holder. For each code, the set holds one row per
 * document-type entry in the book's additional parameters plus a summary row that has no document
 * type. StoreState builds the cache under the writer lock and keeps only the highest version of
 * each code. HandleStage keeps the cache current after commits of the insert, update and save
 * operations that GetSubscriptions registers. ExecuteProcess answers the two operations that
 * GetProcesses lists, reading the cache under the reader lock.
 */
using EHR.Entities;
using Expression = ConfigOption;
using ExpressionBuilder = AttributeSet;
using QueryResultList = System.Collections.Generic.List<EntityFactories.EntityRecord>;
using System;
using System.Collections.Generic;
using System.Linq;
using HandlerRegistration = LookupKey;
using ActionItem = ProcessDescriptor;
using VCLib.Common.Logging;
using EHR.Entities.MessageObjects;
using System.Threading;
using VCLib.Common;
using PriteTra.Expression;


namespace Ehr.RefBooks.Holder
{
    /// <summary>
    /// Холдер, реализующий функционал доступа и обработки данных кэширования классификаторов в подсистеме ЭОР.
    /// </summary>
    public class EhrRefBooksHolder : ProcessHolderBase
    {
        /// <summary>
        /// Словарь записей классификаторов.
        /// Ключ - код классификатора, значение - набор записей классификатора.
        /// </summary>
        private static Dictionary<string, HashSet<EhrRefBooksWithGuid>> refBooksByCode;
        /// <summary>
        /// Идентификатор холдера.
        /// </summary>
        public static readonly HandlerRegistration HolderInfo = new HandlerRegistration("EHR", "EHRRefBooksHolder");

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        public EhrRefBooksHolder()
        {
            base.SetPresentationText("Холдер значений справочников EHR_RUS_REF_BOOKS");
        }

        /// <summary>
        /// Возвращает используемые в предоставляемых операциях классификаторы.
        /// </summary>
        /// <returns>Список используемых классификаторов.</returns>
        public override IList<HandlerRegistration> GetDependencies()
        {
            // Extends the list from the base class instead of replacing it, so the dependencies
            // that ProcessHolderBase declares are kept.
            IList<HandlerRegistration> result = base.GetDependencies();

            result.Add(EhrReferences.EhrReferenceHolder.HolderInfo);
            result.Add(EhrRusMdn366.RusMdn366Holder.HolderKey);

            return result;
        }

        /// <summary>
        /// Инициализирует холдер данными из БД.
        /// </summary>
        /// <param name="objects">Словарь инициализации.</param>
        protected override void StoreState(Dictionary<string, object> objects)
        {
            base.StoreState(objects);

            // A new dictionary replaces the previous one on every initialization, so nothing
            // cached earlier survives a reload.
            refBooksByCode = new Dictionary<string, HashSet<EhrRefBooksWithGuid>>();

            // Резервируем блокировку на запись для текущего потока, чтобы холдер не мог отдавать клиенту данные.
            this.DoWriterLock();

            try
            {
                EntityQuery query = new EntityQuery("EHR.EHR_RUS_REF_BOOKS");

                // These are the columns and paths read below: the book's code, version, oid and
                // name, and for each additional-parameter row its document type's IdEhr and the
                // number and value of its field rows. HandleStage builds the same set, so a change
                // here must be made there too.
                ExpressionBuilder expressionBuilder = new ExpressionBuilder();
                expressionBuilder.Add(EhrColumns.Code);
                expressionBuilder.Add(EhrColumns.CurrVersion);
                expressionBuilder.Add(EhrColumns.Oid);
                expressionBuilder.Add(EhrColumns.Name);
                expressionBuilder.AddPath(new Path(new Expression[] { EhrColumns.AdditionalParams, ReferenceBooksEntity.DocumentType, AttributeValue.IdEhr }));
                expressionBuilder.AddPath(new Path(new Expression[] { EhrColumns.AdditionalParams, ReferenceBooksEntity.FieldRows, ReferenceBooksFieldRow.FieldNumberColumn }));
                expressionBuilder.AddPath(new Path(new Expression[] { EhrColumns.AdditionalParams, ReferenceBooksEntity.FieldRows, ReferenceBooksFieldRow.FieldValueColumn }));
                query.SetAttributes(expressionBuilder);

                // The typed foreach casts each returned EntityRecord to EhrColumns. A record of
                // another type throws InvalidCastException.
                QueryResultList queryResult = query.Execute();
                // Holds the single chosen entity per code. It is sized to the result count because
                // each record can be a distinct code at most.
                Dictionary<string, EhrColumns> latestVersions = new Dictionary<string, EhrColumns>(
                    queryResult.Count);
                foreach (EhrColumns entity in queryResult)
                {
                    EhrColumns existing;

                    // The first record seen for a code is stored. A later record with the same
                    // code replaces it only if the later record has a non-empty version and either
                    // the stored version is empty or the parsed later version is greater. Example:
                    // stored "1.2" and new "1.10" parse to 1.2 and 1.10, and 10 > 2 numerically,
                    // so "1.10" wins. Version.Parse throws on strings it cannot parse, such as a
                    // single number without a dot.
                    if (latestVersions.TryGetValue(entity.GetCode(), out existing))
                    {
                        if (!entity.Getversion().IsEmpty() && (existing.Getversion().IsEmpty() || Version.Parse(entity.Getversion().Value) > Version.Parse(existing.Getversion().Value)))
                        {
                            latestVersions[entity.GetCode()] = entity;
                        }
                        continue;
                    }

                    latestVersions.Add(entity.GetCode(), entity);
                }

                // Only the chosen version of each code contributes rows. Rows of older versions
                // are never cached.
                foreach (EhrColumns fut in latestVersions.Values)
                {
                    foreach (ReferenceBooksEntity topRow in fut.GetAdditionalParams())
                    {
                        EhrRefBooksWithGuid row = new EhrRefBooksWithGuid();
                        ReferenceBooksFieldRow field;
                        foreach (var child in topRow.GetFieldRows())
                        {
                            field = (ReferenceBooksFieldRow)child;
                            // Field numbers 0 to 4 map to Code, CodeSystem, CurrVersion,
                            // CodeSystemName and DisplayName. Any other number is ignored. If two
                            // fields share a number, the one enumerated later overwrites the
                            // earlier value.
                            switch (field.GetNumber().AsInt())
                            {
                                case 0:
                                    row.Code = field.GetValue().Value;
                                    break;
                                case 1:
                                    row.CodeSystem = field.GetValue().Value;
                                    break;
                                case 2:
                                    row.CurrVersion = field.GetValue().Value;
                                    break;
                                case 3:
                                    row.CodeSystemName = field.GetValue().Value;
                                    break;
                                case 4:
                                    row.DisplayName = field.GetValue().Value;
                                    break;
                            }
                        }

                        // Fields the row leaves empty fall back to the book-level values.
                        // DisplayName has no fallback and stays unset when field 4 is absent.
                        if (string.IsNullOrEmpty(row.Code))
                        {
                            row.Code = fut.GetCode();
                        }

                        if (string.IsNullOrEmpty(row.CodeSystem))
                        {
                            row.CodeSystem = fut.Getoid().Value;
                        }

                        if (string.IsNullOrEmpty(row.CurrVersion))
                        {
                            row.CurrVersion = fut.Getversion().Value;
                        }

                        if (string.IsNullOrEmpty(row.CodeSystemName))
                        {
                            row.CodeSystemName = fut.Getname().Value;
                        }

                        // The document type is cast to AttributeValue, and its IdEHR value is
                        // turned into a string. This string is what lookups compare against the
                        // requested document type.
                        var cs = ((AttributeValue)topRow.GetDocumentType())
                            .IdEHR.Value;

                        row.CDADocumentType = cs.ToString();

                        // A document-type row carries the primary key of its own
                        // additional-parameter row, not that of the book.
                        row.GuidOfEhr = (Guid)topRow.PrimaryKey;

                        HashSet<EhrRefBooksWithGuid> trefBooks;
                        // Fetches the set for this code, or creates and registers an empty one the
                        // first time the code appears.
                        if (!refBooksByCode.TryGetValue(fut.GetCode(),
                            out trefBooks))
                        {
                            trefBooks = new HashSet<EhrRefBooksWithGuid>();
                            refBooksByCode.Add(fut.GetCode(), trefBooks);
                        }

                        if (!trefBooks.Contains(row))
                        {
                            trefBooks.Add(row);
                        }
                    }

                    // Builds the summary row from the book itself. It gets the book's primary key
                    // and has no CDADocumentType or DisplayName. Lookups recognise it because its
                    // CDADocumentType is null or empty.
                    EhrRefBooksWithGuid res = new EhrRefBooksWithGuid()
                    {
                        GuidOfEhr = (Guid)fut.PrimaryKey
                    };
                    res.Code = fut.GetCode();
                    res.CodeSystem = fut.Getoid().Value;
                    res.CurrVersion = fut.Getversion().Value;
                    res.CodeSystemName = fut.Getname().Value;

                    HashSet<EhrRefBooksWithGuid> refBooks;
                    if (!refBooksByCode.TryGetValue(fut.GetCode(),
                            out refBooks))
                    {
                        refBooks = new HashSet<EhrRefBooksWithGuid>();
                        refBooksByCode.Add(fut.GetCode(), refBooks);
                    }

                    refBooks.Add(res);
                }
            }
            finally
            {
                // В любом случае снимаем блокировку на запись для текущего потока.
                this.ReleaseWriterLock();
            }
        }

        /// <summary>
        /// Освобождает кэшированные ресурсы.
        /// </summary>
        protected override void ResetState()
        {
            base.ResetState();
            // Empties the current dictionary in place. This relies on StoreState having assigned
            // refBooksByCode first.
            refBooksByCode.Clear();
        }

        /// <summary>
        /// Возвращает описание процессов обработки операций, поддерживаемых холдером.
        /// </summary>
        /// <returns>Список описаний процессов.</returns>
        public override List<ActionItem> GetProcesses()
        {
            var result = base.GetProcesses();
            // These names are the cases ExecuteProcess switches on. Both operations are registered
            // with null as the second argument.
            result.Add(new ActionItem("GetRefBooksProcess", null));
            result.Add(new ActionItem("GetRefBookLatestVersionProcess", null));
            return result;
        }

        /// <summary>
        /// Возвращает описание процессов, необходимых для работы с кэшируемыми объектами.
        /// </summary>
        /// <returns>Список описаний процессов.</returns>
        public override List<ActionItem> GetSubscriptions()
        {
            var result = base.GetSubscriptions();
            // These three names are the cases HandleStage handles. The entity name matches the one
            // the StoreState query reads.
            result.Add(new ActionItem("KERNEL_INSERT", "EHR.EHR_RUS_REF_BOOKS"));
            result.Add(new ActionItem("KERNEL_UPDATE", "EHR.EHR_RUS_REF_BOOKS"));
            result.Add(new ActionItem("KERNEL_SAVE", "EHR.EHR_RUS_REF_BOOKS"));

            return result;
        }

        /// <summary>
        /// Обрабатывает операцию.
        /// </summary>
        /// <param name="process">Процесс обработки операции.</param>
        /// <param name="output">Структура, в которую будут записаны результаты обработки операции холдером.</param>
        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            try
            {
                string processName = process.Name;
                switch (processName)
                {
                    case "GetRefBooksProcess":
                        // Запрос на получение в формате [EHR_RUS_REF_BOOKS]
                        IEnumerable<RequestedEhrDictionary> dictionaries = process.GetParameterValue("ListOfDictionaries") as IEnumerable<RequestedEhrDictionary>;
                        string codeEHR = process.GetParameterValue("CodeEHR") as string;
                        string CDADocumentType = process.GetParameterValue("CDADocumentType") as string;

                        // When ListOfDictionaries is a sequence of RequestedEhrDictionary, CodeEHR
                        // and CDADocumentType are ignored. A missing parameter, or one of another
                        // type, becomes null through "as" and leads to the single lookup below.
                        if (dictionaries != null)
                        {
                            // The result holds one entry per requested dictionary, in request
                            // order. The entry is null where no row matches the code and document
                            // type.
                            List<EhrRefBooks> result = new List<EhrRefBooks>();
                            // One reader lock covers the whole batch, so every lookup sees the
                            // same state of the cache.
                            this.DoReaderLock();
                            try
                            {
                                EhrRefBooks refBook;
                                foreach (var dictionary in dictionaries)
                                {
                                    refBook = GetEhrRefBook(dictionary.EhrCode, dictionary.DocumentType);
                                    result.Add(refBook);
                                }
                            }
                            finally
                            {
                                this.ReleaseReaderLock();
                            }

                            output[process] = result;
                        }
                        else
                        {
                            EhrRefBooks refBook;
                            this.DoReaderLock();
                            try
                            {
                                // Returns null when the code is not cached or no row of that code
                                // has exactly this document type.
                                refBook = GetEhrRefBook(codeEHR, CDADocumentType);
                            }
                            finally
                            {
                                this.ReleaseReaderLock();
                            }

                            output[process] = refBook;
                        }
                        break;
                    case "GetRefBookLatestVersionProcess":

                        codeEHR = process.GetParameterValue("CodeEHR") as string;
                        // Stays null when the code is missing or its set has no summary row.
                        string currVersion = null;

                        this.DoReaderLock();
                        try
                        {
                            HashSet<EhrRefBooksWithGuid> refBooks;
                            // The book's version is that of its summary row (no document type); the
                            // rows of document types may carry versions of their own. A code absent
                            // from the cache gives null, and a null code makes TryGetValue throw,
                            // which is logged and rethrown.
                            if (refBooksByCode.TryGetValue(codeEHR, out refBooks))
                            {
                                foreach (EhrRefBooksWithGuid refBook in refBooks)
                                {
                                    if (string.IsNullOrEmpty(refBook.CDADocumentType))
                                        currVersion = refBook.CurrVersion;
                                }
                            }
                        }
                        finally
                        {
                            this.ReleaseReaderLock();
                        }

                        output[process] = currVersion;
                        break;

                    default:
                        base.ExecuteProcess(process, output);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any failure in these cases, or in the base class's handling of other names, is
                // logged in full at Error level. It is then rethrown as a new Exception that keeps
                // the original as its inner exception.
                AppLogger.Instance.Write(ex.ToString(), "EHRRefBooksHolder", VCLib.Common.Logging.LogLevel.Error);

                throw new Exception(string.Format("Ошибка в операции {0} в холдере {1}.",
                    "GetRefBooksProcess", "EHRRefBooksHolder"), ex);
            }
        }

        /// <summary>
        /// Updates the cache after a committed insert, update or save of an EhrColumns entity.
        /// Notifications of every kind are passed on to the base class afterwards.
        /// </summary>
        public override void HandleStage(ActionMode notifyType, Process process, ProcessOutput output)
        {
            // Other stages, and objects that are not EhrColumns, leave the cache untouched and go
            // straight to the base call at the end.
            if (notifyType == ActionMode.AfterCommit)
            {
                var fut = process.Object as EhrColumns;
                if (fut != null)
                {
                    string processName = process.Name;
                    switch (processName)
                    {
                        // An insert adds only the summary row built from the entity's own columns.
                        // Its additional-parameter rows are not read on this path.
                        case "KERNEL_INSERT":

                            this.DoWriterLock();

                            try
                            {
                                HashSet<EhrRefBooksWithGuid> refBooks;

                                if (!refBooksByCode.TryGetValue(fut.GetCode(),
                                        out refBooks))
                                {
                                    refBooks = new HashSet<EhrRefBooksWithGuid>();
                                    refBooksByCode.Add(fut.GetCode(), refBooks);
                                }

                                EhrRefBooksWithGuid res = new EhrRefBooksWithGuid()
                                {
                                    GuidOfEhr = (Guid)fut.PrimaryKey
                                };
                                res.Code = fut.GetCode();
                                res.CodeSystem = fut.Getoid().Value;
                                res.CurrVersion = fut.Getversion().Value;
                                res.CodeSystemName = fut.Getname().Value;
                                // HashSet.Add does nothing if the set already holds an equal row.
                                refBooks.Add(res);
                            }
                            finally
                            {
                                this.ReleaseWriterLock();
                            }

                            break;
                        case "KERNEL_UPDATE":
                        case "KERNEL_SAVE":

                            // This must stay in step with the attribute set in StoreState, because
                            // the row mapping below reads the same columns and paths.
                            ExpressionBuilder expressionBuilder = new ExpressionBuilder();
                            expressionBuilder.Add(EhrColumns.Name);
                            expressionBuilder.Add(EhrColumns.Oid);
                            expressionBuilder.Add(EhrColumns.CurrVersion);
                            expressionBuilder.Add(EhrColumns.Code);
                            expressionBuilder.AddPath(new Path(new Expression[] { EhrColumns.AdditionalParams, ReferenceBooksEntity.DocumentType, AttributeValue.IdEhr }));
                            expressionBuilder.AddPath(new Path(new Expression[] { EhrColumns.AdditionalParams, ReferenceBooksEntity.FieldRows, ReferenceBooksFieldRow.FieldNumberColumn }));
                            expressionBuilder.AddPath(new Path(new Expression[] { EhrColumns.AdditionalParams, ReferenceBooksEntity.FieldRows, ReferenceBooksFieldRow.FieldValueColumn }));
                            fut.SetLoadTree(expressionBuilder);
                            // The entity tree is loaded and the new rows are built before any lock
                            // is taken, so readers are not held back while this work runs.
                            fut.Load(false);

                            List<EhrRefBooksWithGuid> refBooksWithGuids = new List<EhrRefBooksWithGuid>();
                            // Uses the same field-number mapping and book-level fallbacks as
                            // StoreState.
                            foreach (ReferenceBooksEntity topRow in fut.GetAdditionalParams())
                            {
                                EhrRefBooksWithGuid row = new EhrRefBooksWithGuid();
                                ReferenceBooksFieldRow field;
                                foreach (var child in topRow.GetFieldRows())
                                {
                                    field = (ReferenceBooksFieldRow)child;
                                    switch (field.GetNumber().AsInt())
                                    {
                                        case 0:
                                            row.Code = field.GetValue().Value;
                                            break;
                                        case 1:
                                            row.CodeSystem = field.GetValue().Value;
                                            break;
                                        case 2:
                                            row.CurrVersion = field.GetValue().Value;
                                            break;
                                        case 3:
                                            row.CodeSystemName = field.GetValue().Value;
                                            break;
                                        case 4:
                                            row.DisplayName = field.GetValue().Value;
                                            break;
                                    }
                                }

                                if (string.IsNullOrEmpty(row.Code))
                                {
                                    row.Code = fut.GetCode();
                                }

                                if (string.IsNullOrEmpty(row.CodeSystem))
                                {
                                    row.CodeSystem = fut.Getoid().Value;
                                }

                                if (string.IsNullOrEmpty(row.CurrVersion))
                                {
                                    row.CurrVersion = fut.Getversion().Value;
                                }

                                if (string.IsNullOrEmpty(row.CodeSystemName))
                                {
                                    row.CodeSystemName = fut.Getname().Value;
                                }

                                var cs = ((AttributeValue)topRow.GetDocumentType())
                                    .IdEHR.Value;

                                row.CDADocumentType = cs.ToString();

                                row.GuidOfEhr = (Guid)topRow.PrimaryKey;
                                refBooksWithGuids.Add(row);
                            }

                            // Takes the reader lock and upgrades it to the writer lock. The cookie
                            // returned by the upgrade must be passed back to
                            // DowngradeFromWriterLock so the reader lock is restored and can then
                            // be released.
                            this.DoReaderLock();
                            try
                            {
                                LockCookie lockCookie = new LockCookie();
                                lockCookie = this.UpgradeToWriterLock();
                                try
                                {
                                    HashSet<EhrRefBooksWithGuid> refBooks;
                                    if (!refBooksByCode.TryGetValue(fut.GetCode(),
                                            out refBooks))
                                    {
                                        refBooks = new HashSet<EhrRefBooksWithGuid>();
                                        refBooksByCode.Add(fut.GetCode(), refBooks);
                                    }

                                    // Полностью пересчитаем классификатор, если произошла замена
                                    HashSet<EhrRefBooksWithGuid> n_refBooks = new HashSet<EhrRefBooksWithGuid>();

                                    // Each fresh row is removed from the old set if the set holds
                                    // an equal row, then added to the new set. After this loop the
                                    // old set keeps only rows that the reloaded data does not
                                    // contain.
                                    foreach (var refBooksWithGuids_row in refBooksWithGuids)
                                    {
                                        if (refBooks.Contains(refBooksWithGuids_row))
                                        {
                                            refBooks.Remove(refBooksWithGuids_row);
                                        }

                                        n_refBooks.Add(refBooksWithGuids_row);
                                    }

                                    foreach (var refBooks_row in refBooks)
                                    {
                                        // Rows without a document type are the book-level summary
                                        // rows; their fields are rewritten from the updated entity
                                        // so the summary follows the new version. Old rows of
                                        // document types that the new data no longer has are left
                                        // out.
                                        if (string.IsNullOrEmpty(refBooks_row.CDADocumentType))
                                        {
                                            if (refBooks_row.CodeSystem != fut.Getoid().Value)
                                            {
                                                refBooks_row.CodeSystem = fut.Getoid().Value;
                                            }
                                            if (refBooks_row.Code != fut.GetCode())
                                            {
                                                refBooks_row.Code = fut.GetCode();
                                            }
                                            if (refBooks_row.CodeSystemName != fut.Getname().Value)
                                            {
                                                refBooks_row.CodeSystemName = fut.Getname().Value;
                                            }
                                            if (refBooks_row.CurrVersion != fut.Getversion().Value)
                                            {
                                                refBooks_row.CurrVersion = fut.Getversion().Value;
                                            }

                                            // The summary rows are the same instances that were
                                            // cached, changed in place and moved into the new set.
                                            // If the old set had no summary row, the new set has
                                            // none either.
                                            n_refBooks.Add(refBooks_row);
                                        }
                                    }

                                    // The new set replaces the old one as a whole. The updated
                                    // entity's rows become the cache for its code, whatever its
                                    // version is compared with the one cached before.
                                    refBooksByCode[fut.GetCode()] = n_refBooks;
                                }
                                finally
                                {
                                    // Downgrades back to the reader lock taken above; the outer
                                    // finally then releases that lock.
                                    this.DowngradeFromWriterLock(ref lockCookie);
                                }
                            }
                            finally
                            {
                                this.ReleaseReaderLock();
                            }

                            break;
                    }
                }
            }
            // Runs for every notification, whether or not the cache was changed.
            base.HandleStage(notifyType, process, output);
        }

        /// <summary>
        /// Finds the cached row for a code and a document type. It reads the shared dictionary
        /// without locking, so callers must hold at least the reader lock, as ExecuteProcess does.
        /// </summary>
        private static EhrRefBooks GetEhrRefBook(string codeEhr, string documentType)
        {
            EhrRefBooks result = null;

            HashSet<EhrRefBooksWithGuid> ehrRefBooks;

            // A null codeEhr makes Dictionary.TryGetValue throw ArgumentNullException. An unknown
            // code returns null.
            if (refBooksByCode.TryGetValue(codeEhr, out ehrRefBooks))
            {
                foreach (var verRefBook in ehrRefBooks)
                {
                    // The comparison is an ordinal string equality, so a null documentType matches
                    // only rows whose CDADocumentType is null, not empty ones. If several rows
                    // match, the last one enumerated is returned. The cached instance itself is
                    // returned, not a copy.
                    if (verRefBook.CDADocumentType == documentType)
                    {
                        result = verRefBook;
                    }
                }
            }

            return result;
        }
    }
}

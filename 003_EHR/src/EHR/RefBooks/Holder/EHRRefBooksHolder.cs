using fb4f56250d5794ce7a6bca370e4f7ffbe;
using fb5452ed2771a4ef2bbe6277b914d2d0a;
using f0ee339c9fcf247139adc874578f0272b;
using fd92aee7701694f028d68bd625b429eeb;
using fe8ab21dd7ecd4214bd4483d9cee1a8a2;
using System;
using System.Collections.Generic;
using System.Linq;
using f16f5aef2a225430fb77818162e6ec3ec;
using fc75ce188cbeb47598ac2efddafa882a1;
using f7b1268ce9dfe4a44b02add02404875aa;
using f1d6f43bbc08642d481aedebff3462792;
using VCLib.Common.Logging;
using EHR.Entities.MessageObjects;
using f754ea3a589ce42929ec576a0506063d9;
using System.Threading;
using ff5662c908bb745aaa24d1a5445dde701;
using faa7d0041abf342c7b30db59076e82af2;
using fb297bf82befd4202acbe58f80f21246c;
using fa6fd45bebd884eeda6041e122968e493;
using fe2dd953ba54345bdb9597f329412d796;
using f83417928f2ba47cb9acc1fdf9eb6ae3a;
using VCLib.Common;
using ffb3dc94adbb64bb2acf72626b807ef39;
using f5477c89f02994ef595592b0c69056a4f;
using PriteTra.Expression;


namespace Ehr.RefBooks.Holder
{
    /// <summary>
    /// Холдер, реализующий функционал доступа и обработки данных кэширования классификаторов в подсистеме ЭОР.
    /// </summary>
    public class EhrRefBooksHolder : OperationBase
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
            base.f7f089417856f4cecbc05e3f6704fce22("Холдер значений справочников EHR_RUS_REF_BOOKS");
        }

        /// <summary>
        /// Возвращает используемые в предоставляемых операциях классификаторы.
        /// </summary>
        /// <returns>Список используемых классификаторов.</returns>
        public override IList<HandlerRegistration> GetEntries()
        {
            IList<HandlerRegistration> result = base.GetEntries();

            result.Add(f5909b34c63004e27aae3901ebd5e02bb.f72f171d387c5445c8691c61d2995f663);
            result.Add(f039ee139725948a196b0b4634ba9f7d0.f285a08755cfd435580982eadcd600dc6);

            return result;
        }

        /// <summary>
        /// Инициализирует холдер данными из БД.
        /// </summary>
        /// <param name="objects">Словарь инициализации.</param>
        protected override void Initialize(Dictionary<string, object> objects)
        {
            base.Initialize(objects);

            // The dictionary is replaced on every initialization, so readers that already hold the
            // old instance keep seeing the previous data.
            refBooksByCode = new Dictionary<string, HashSet<EhrRefBooksWithGuid>>();

            // Резервируем блокировку на запись для текущего потока, чтобы холдер не мог отдавать клиенту данные.
            this.f50cf4d9684434266b2567ff9c92200aa();

            try
            {
                EntityQuery query = new EntityQuery("EHR.EHR_RUS_REF_BOOKS");

                ExpressionBuilder expressionBuilder = new ExpressionBuilder();
                expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.ff1672a28016c49f5a3531b7c31f1290d);
                expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.f3d5ba72fe1e0458e8069595878852960);
                expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.f5ad670a3c9964a5ab9856b61ffff8060);
                expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.f05c34501c3de4addbd15ce9a95ce0053);
                expressionBuilder.fbd1b325ad3ea497d91ffca7286782205(new Path(new Expression[] { EhrColumns.f4b3e88525fd740de9c2033092f43b928, ReferenceBooksEntity.f4501e605b3794ee39ccc754865b9dedb, AttributeValue.f6d263f67b83044e6a1243c941bcd5345 }));
                expressionBuilder.fbd1b325ad3ea497d91ffca7286782205(new Path(new Expression[] { EhrColumns.f4b3e88525fd740de9c2033092f43b928, ReferenceBooksEntity.f6fffee27682c4c1993ffeed46d03bd2c, f6292c701712148abaec657e00a2f2765.f8214d0cfa1b740e1a8a53658efc00df2 }));
                expressionBuilder.fbd1b325ad3ea497d91ffca7286782205(new Path(new Expression[] { EhrColumns.f4b3e88525fd740de9c2033092f43b928, ReferenceBooksEntity.f6fffee27682c4c1993ffeed46d03bd2c, f6292c701712148abaec657e00a2f2765.f48e167281d7d4fcf995d70561792e21f }));
                query.f0d935986c55c48a299efa37947c40bfd(expressionBuilder);

                QueryResultList queryResult = query.f9a3a8fb40b334c8eb3adbc32dc132f0c();
                // Capacity is sized to the row count, the upper bound when every code appears
                // once.
                Dictionary<string, EhrColumns> latestVersions = new Dictionary<string, EhrColumns>(
                    queryResult.Count);
                foreach (EhrColumns entity in queryResult)
                {
                    EhrColumns existing;

                    // Rows are grouped by the code value, so several versions of one book collapse
                    // to a single entity per code before any cache rows are built.
                    if (latestVersions.TryGetValue(entity.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(), out existing))
                    {
                        // An entity replaces the stored one only when its own version is
                        // non-empty-checked as false by the first call and either the stored
                        // version fails that check or the parsed version is higher; Version.Parse
                        // compares component by component, so "1.10" beats "1.9", and a version
                        // string that is not a dotted number throws here and aborts the whole
                        // load.
                        if (!entity.fb25869143cd94dbab42f42b4d040492a().f2339bda612f94c93bb1e8e47b052af5f() && (existing.fb25869143cd94dbab42f42b4d040492a().f2339bda612f94c93bb1e8e47b052af5f() || Version.Parse(entity.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca()) > Version.Parse(existing.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca())))
                        {
                            latestVersions[entity.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca()] = entity;
                        }
                        // A code already seen is never added again, which would throw on the
                        // duplicate key in Dictionary.Add.
                        continue;
                    }

                    latestVersions.Add(entity.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(), entity);
                }

                foreach (EhrColumns fut in latestVersions.Values)
                {
                    foreach (ReferenceBooksEntity topRow in fut.fced886a74d5e40e09e246d6e41767c00())
                    {
                        EhrRefBooksWithGuid row = new EhrRefBooksWithGuid();
                        f6292c701712148abaec657e00a2f2765 field;
                        foreach (var child in topRow.f872de55f8ce1492fab8cf3d851282772())
                        {
                            field = (f6292c701712148abaec657e00a2f2765)child;
                            // The numeric key selects which row property a child field fills; keys
                            // outside 0 to 4 are ignored, and a later child with the same key
                            // overwrites an earlier one.
                            switch (field.f30c637b111914c788b4e6ca46f3dfb7f().fbf9836f3e7b543e28e5293e81ad36bf3())
                            {
                                case 0:
                                    row.Code = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                    break;
                                case 1:
                                    row.CodeSystem = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                    break;
                                case 2:
                                    row.CurrVersion = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                    break;
                                case 3:
                                    row.CodeSystemName = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                    break;
                                case 4:
                                    row.DisplayName = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                    break;
                            }
                        }

                        // Child fields are optional: any of code, code system, version or name
                        // left null or empty falls back to the parent book's own value, while
                        // DisplayName has no fallback and stays null.
                        if (string.IsNullOrEmpty(row.Code))
                        {
                            row.Code = fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca();
                        }

                        if (string.IsNullOrEmpty(row.CodeSystem))
                        {
                            row.CodeSystem = fut.f2a7d03949b4b47ca9feae2bb60896cbc().fd399fd551fdf4f7191450e5ef62a6dca();
                        }

                        if (string.IsNullOrEmpty(row.CurrVersion))
                        {
                            row.CurrVersion = fut.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca();
                        }

                        if (string.IsNullOrEmpty(row.CodeSystemName))
                        {
                            row.CodeSystemName = fut.f12342a0fe9ca49a7a64c9b0ca1ba1d71().fd399fd551fdf4f7191450e5ef62a6dca();
                        }

                        var cs = ((AttributeValue)topRow.fafeb2f7657784b64b2874a2494aa3b47())
                            .f269c6a460c42401d93b8e0e1ff3c203e().f4b3e0c1113374ed7a336d8df41de038b();

                        // The document type is taken from the top row's attribute value and stored
                        // as text; GetEhrRefBook later matches it with plain string equality, so
                        // the text form must equal what clients send.
                        row.CDADocumentType = cs.ToString();

                        row.GuidOfEhr = topRow.fbccb4714566d488cbfef78115b7fa968();

                        HashSet<EhrRefBooksWithGuid> trefBooks;
                        if (!refBooksByCode.TryGetValue(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(),
                            out trefBooks))
                        {
                            trefBooks = new HashSet<EhrRefBooksWithGuid>();
                            refBooksByCode.Add(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(), trefBooks);
                        }

                        // The Contains check relies on the equality defined by
                        // EhrRefBooksWithGuid; rows equal under it are kept once.
                        if (!trefBooks.Contains(row))
                        {
                            trefBooks.Add(row);
                        }
                    }

                    // Besides the per-document-type rows, each book also gets one summary row with
                    // no CDADocumentType; it carries the book-level code, system, version and
                    // name.
                    EhrRefBooksWithGuid res = new EhrRefBooksWithGuid()
                    {
                        GuidOfEhr = fut.fbccb4714566d488cbfef78115b7fa968()
                    };
                    res.Code = fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca();
                    res.CodeSystem = fut.f2a7d03949b4b47ca9feae2bb60896cbc().fd399fd551fdf4f7191450e5ef62a6dca();
                    res.CurrVersion = fut.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca();
                    res.CodeSystemName = fut.f12342a0fe9ca49a7a64c9b0ca1ba1d71().fd399fd551fdf4f7191450e5ef62a6dca();

                    HashSet<EhrRefBooksWithGuid> refBooks;
                    if (!refBooksByCode.TryGetValue(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(),
                            out refBooks))
                    {
                        refBooks = new HashSet<EhrRefBooksWithGuid>();
                        refBooksByCode.Add(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(), refBooks);
                    }

                    // The summary row is added after the child rows, so a set for a book with no
                    // child rows still exists and holds only this row.
                    refBooks.Add(res);
                }
            }
            finally
            {
                // В любом случае снимаем блокировку на запись для текущего потока.
                this.f08c7797dae924305af0af81e179578e0();
            }
        }

        /// <summary>
        /// Освобождает кэшированные ресурсы.
        /// </summary>
        protected override void ResetState()
        {
            base.ResetState();
            // Clear runs on the shared static dictionary, so it assumes Initialize has already
            // created it; a reset before that would throw a NullReferenceException.
            refBooksByCode.Clear();
        }

        /// <summary>
        /// Возвращает описание процессов обработки операций, поддерживаемых холдером.
        /// </summary>
        /// <returns>Список описаний процессов.</returns>
        public override List<ActionItem> GetProcesses()
        {
            var result = base.GetProcesses();
            result.Add(new ActionItem("GetRefBooksProcess", null));
            result.Add(new ActionItem("GetRefBookLatestVersionProcess", null));
            return result;
        }

        /// <summary>
        /// Возвращает описание процессов, необходимых для работы с кэшируемыми объектами.
        /// </summary>
        /// <returns>Список описаний процессов.</returns>
        public override List<ActionItem> GetKernelMappings()
        {
            var result = base.GetKernelMappings();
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

                        // A list of dictionaries takes precedence; the single CodeEHR and
                        // CDADocumentType parameters are read only when the list is absent.
                        if (dictionaries != null)
                        {
                            List<EhrRefBooks> result = new List<EhrRefBooks>();
                            // Read lock is held across the whole batch so every entry is taken
                            // from one consistent state of the cache.
                            this.f509d80d3307241c7a26284191f06e11e();
                            try
                            {
                                EhrRefBooks refBook;
                                foreach (var dictionary in dictionaries)
                                {
                                    refBook = GetEhrRefBook(dictionary.EhrCode, dictionary.DocumentType);
                                    // A request with no matching cache row still adds a null, so
                                    // the result list stays aligned one to one with the requested
                                    // list.
                                    result.Add(refBook);
                                }
                            }
                            finally
                            {
                                this.fc9bdaec1bf704972801adf271bfbc4d5();
                            }

                            output[process] = result;
                        }
                        else
                        {
                            EhrRefBooks refBook;
                            this.f509d80d3307241c7a26284191f06e11e();
                            try
                            {
                                refBook = GetEhrRefBook(codeEHR, CDADocumentType);
                            }
                            finally
                            {
                                this.fc9bdaec1bf704972801adf271bfbc4d5();
                            }

                            output[process] = refBook;
                        }
                        break;
                    case "GetRefBookLatestVersionProcess":

                        codeEHR = process.GetParameterValue("CodeEHR") as string;
                        string currVersion = null;

                        this.f509d80d3307241c7a26284191f06e11e();
                        try
                        {
                            HashSet<EhrRefBooksWithGuid> refBooks;
                            // The loop keeps the version of the last row enumerated; HashSet order
                            // is not defined, so with rows of different versions the result
                            // depends on set order. A code absent from the cache gives null, and a
                            // null code makes TryGetValue throw, which is logged and rethrown.
                            if (refBooksByCode.TryGetValue(codeEHR, out refBooks))
                            {
                                foreach (EhrRefBooksWithGuid refBook in refBooks)
                                {
                                    currVersion = refBook.CurrVersion;
                                }
                            }
                        }
                        finally
                        {
                            this.fc9bdaec1bf704972801adf271bfbc4d5();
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
                f64e43f56be484d0b8ae5cf2776177e24.fda48f8e1dab547daaa1e4168aa659b0f(ex.ToString(), "EHRRefBooksHolder", VCLib.Common.Logging.LogLevel.Error);

                // The wrapped message always names GetRefBooksProcess, whatever process actually
                // failed.
                throw new Exception(string.Format("Ошибка в операции {0} в холдере {1}.",
                    "GetRefBooksProcess", "EHRRefBooksHolder"), ex);
            }
        }

        public override void HandleStateChanged(NotifyType notifyType, Process process, ProcessOutput output)
        {
            // Only Large notifications carrying an EhrColumns object update the cache; every
            // notification is still passed to the base class at the end.
            if (notifyType == NotifyType.Large)
            {
                var fut = process.Object as EhrColumns;
                if (fut != null)
                {
                    string processName = process.Name;
                    switch (processName)
                    {
                        case "KERNEL_INSERT":

                            this.f50cf4d9684434266b2567ff9c92200aa();

                            try
                            {
                                HashSet<EhrRefBooksWithGuid> refBooks;

                                if (!refBooksByCode.TryGetValue(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(),
                                        out refBooks))
                                {
                                    refBooks = new HashSet<EhrRefBooksWithGuid>();
                                    refBooksByCode.Add(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(), refBooks);
                                }

                                EhrRefBooksWithGuid res = new EhrRefBooksWithGuid()
                                {
                                    GuidOfEhr = fut.fbccb4714566d488cbfef78115b7fa968()
                                };
                                res.Code = fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca();
                                res.CodeSystem = fut.f2a7d03949b4b47ca9feae2bb60896cbc().fd399fd551fdf4f7191450e5ef62a6dca();
                                res.CurrVersion = fut.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca();
                                res.CodeSystemName = fut.f12342a0fe9ca49a7a64c9b0ca1ba1d71().fd399fd551fdf4f7191450e5ef62a6dca();
                                // Insert adds only the book-level summary row; document-type rows
                                // for the new book are not built here.
                                refBooks.Add(res);
                            }
                            finally
                            {
                                this.f08c7797dae924305af0af81e179578e0();
                            }

                            break;
                        case "KERNEL_UPDATE":
                        case "KERNEL_SAVE":

                            ExpressionBuilder expressionBuilder = new ExpressionBuilder();
                            expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.f05c34501c3de4addbd15ce9a95ce0053);
                            expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.f5ad670a3c9964a5ab9856b61ffff8060);
                            expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.f3d5ba72fe1e0458e8069595878852960);
                            expressionBuilder.fd5bce47c36be411cb29f5eff04b3e3c9(EhrColumns.ff1672a28016c49f5a3531b7c31f1290d);
                            expressionBuilder.fbd1b325ad3ea497d91ffca7286782205(new Path(new Expression[] { EhrColumns.f4b3e88525fd740de9c2033092f43b928, ReferenceBooksEntity.f4501e605b3794ee39ccc754865b9dedb, AttributeValue.f6d263f67b83044e6a1243c941bcd5345 }));
                            expressionBuilder.fbd1b325ad3ea497d91ffca7286782205(new Path(new Expression[] { EhrColumns.f4b3e88525fd740de9c2033092f43b928, ReferenceBooksEntity.f6fffee27682c4c1993ffeed46d03bd2c, f6292c701712148abaec657e00a2f2765.f8214d0cfa1b740e1a8a53658efc00df2 }));
                            expressionBuilder.fbd1b325ad3ea497d91ffca7286782205(new Path(new Expression[] { EhrColumns.f4b3e88525fd740de9c2033092f43b928, ReferenceBooksEntity.f6fffee27682c4c1993ffeed46d03bd2c, f6292c701712148abaec657e00a2f2765.f48e167281d7d4fcf995d70561792e21f }));
                            // The same paths as in Initialize are loaded into the entity before
                            // its rows are read, so the children walked below are populated.
                            fut.fa74244ef78a146b4b49e44499ed7adc7(expressionBuilder);
                            fut.f37ab3c0c21f44cd49100975fa15ff084(false);

                            List<EhrRefBooksWithGuid> refBooksWithGuids = new List<EhrRefBooksWithGuid>();
                            foreach (ReferenceBooksEntity topRow in fut.fced886a74d5e40e09e246d6e41767c00())
                            {
                                EhrRefBooksWithGuid row = new EhrRefBooksWithGuid();
                                f6292c701712148abaec657e00a2f2765 field;
                                foreach (var child in topRow.f872de55f8ce1492fab8cf3d851282772())
                                {
                                    field = (f6292c701712148abaec657e00a2f2765)child;
                                    switch (field.f30c637b111914c788b4e6ca46f3dfb7f().fbf9836f3e7b543e28e5293e81ad36bf3())
                                    {
                                        case 0:
                                            row.Code = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                            break;
                                        case 1:
                                            row.CodeSystem = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                            break;
                                        case 2:
                                            row.CurrVersion = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                            break;
                                        case 3:
                                            row.CodeSystemName = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                            break;
                                        case 4:
                                            row.DisplayName = field.f49e7259742f545c3b5b0e609ba21880c().fd399fd551fdf4f7191450e5ef62a6dca();
                                            break;
                                    }
                                }

                                if (string.IsNullOrEmpty(row.Code))
                                {
                                    row.Code = fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca();
                                }

                                if (string.IsNullOrEmpty(row.CodeSystem))
                                {
                                    row.CodeSystem = fut.f2a7d03949b4b47ca9feae2bb60896cbc().fd399fd551fdf4f7191450e5ef62a6dca();
                                }

                                if (string.IsNullOrEmpty(row.CurrVersion))
                                {
                                    row.CurrVersion = fut.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca();
                                }

                                if (string.IsNullOrEmpty(row.CodeSystemName))
                                {
                                    row.CodeSystemName = fut.f12342a0fe9ca49a7a64c9b0ca1ba1d71().fd399fd551fdf4f7191450e5ef62a6dca();
                                }

                                var cs = ((AttributeValue)topRow.fafeb2f7657784b64b2874a2494aa3b47())
                                    .f269c6a460c42401d93b8e0e1ff3c203e().f4b3e0c1113374ed7a336d8df41de038b();

                                row.CDADocumentType = cs.ToString();

                                row.GuidOfEhr = topRow.fbccb4714566d488cbfef78115b7fa968();
                                refBooksWithGuids.Add(row);
                            }

                            // Rows are built from the entity before any lock is taken, keeping the
                            // write lock short; the upgradeable read is then raised to a write
                            // lock and both are released in reverse order.
                            this.fdd49ca57ab5d43bf9890c788fdb8aa35();
                            try
                            {
                                LockCookie lockCookie = new LockCookie();
                                lockCookie = this.ff983b5545b54407181d05a06702b2282();
                                try
                                {
                                    HashSet<EhrRefBooksWithGuid> refBooks;
                                    if (!refBooksByCode.TryGetValue(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(),
                                            out refBooks))
                                    {
                                        refBooks = new HashSet<EhrRefBooksWithGuid>();
                                        refBooksByCode.Add(fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca(), refBooks);
                                    }

                                    // Полностью пересчитаем классификатор, если произошла замена
                                    HashSet<EhrRefBooksWithGuid> n_refBooks = new HashSet<EhrRefBooksWithGuid>();

                                    foreach (var refBooksWithGuids_row in refBooksWithGuids)
                                    {
                                        // Removing a matching old row first means the old set
                                        // keeps only rows the new data does not replace; the fresh
                                        // row then goes into the new set.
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
                                        // so the summary follows the new version.
                                        if (string.IsNullOrEmpty(refBooks_row.CDADocumentType))
                                        {
                                            if (refBooks_row.CodeSystem != fut.f2a7d03949b4b47ca9feae2bb60896cbc().fd399fd551fdf4f7191450e5ef62a6dca())
                                            {
                                                refBooks_row.CodeSystem = fut.f2a7d03949b4b47ca9feae2bb60896cbc().fd399fd551fdf4f7191450e5ef62a6dca();
                                            }
                                            if (refBooks_row.Code != fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca())
                                            {
                                                refBooks_row.Code = fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca();
                                            }
                                            if (refBooks_row.CodeSystemName != fut.f12342a0fe9ca49a7a64c9b0ca1ba1d71().fd399fd551fdf4f7191450e5ef62a6dca())
                                            {
                                                refBooks_row.CodeSystemName = fut.f12342a0fe9ca49a7a64c9b0ca1ba1d71().fd399fd551fdf4f7191450e5ef62a6dca();
                                            }
                                            if (refBooks_row.CurrVersion != fut.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca())
                                            {
                                                refBooks_row.CurrVersion = fut.fb25869143cd94dbab42f42b4d040492a().fd399fd551fdf4f7191450e5ef62a6dca();
                                            }

                                            n_refBooks.Add(refBooks_row);
                                        }
                                        else
                                        {
                                            n_refBooks.Add(refBooks_row);
                                        }
                                    }

                                    // The whole set for the code is swapped for the rebuilt one,
                                    // so readers holding the old set do not see it change.
                                    refBooksByCode[fut.f89ad5ab01eaa4899a12f652b55e62deb().fd399fd551fdf4f7191450e5ef62a6dca()] = n_refBooks;
                                }
                                finally
                                {
                                    this.f532ccd0da69c44d0a4813de592ef846c(ref lockCookie);
                                }
                            }
                            finally
                            {
                                this.fbc796b36da364ab6a334932652e50158();
                            }

                            break;
                    }
                }
            }
            base.HandleStateChanged(notifyType, process, output);
        }

        private static EhrRefBooks GetEhrRefBook(string codeEhr, string documentType)
        {
            EhrRefBooks result = null;

            HashSet<EhrRefBooksWithGuid> ehrRefBooks;

            // A null code throws in TryGetValue; an unknown code or no row with the given document
            // type returns null.
            if (refBooksByCode.TryGetValue(codeEhr, out ehrRefBooks))
            {
                foreach (var verRefBook in ehrRefBooks)
                {
                    // The last matching row wins when several rows share a document type; a null
                    // documentType matches the summary row.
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

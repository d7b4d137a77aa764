/*
 * Serves and caches rows of a dependency table that links an entity attribute, keyed as
 * "EntityName.AttributeCode", to a loaded reference book and its process id. Callers run
 * CheckRecordExist or GetEhrProcess through ExecuteProcess, and both resolve that key first.
 * GetEhrProcess then either queries the book directly or goes through a cache of ReferenceEntry
 * values keyed by process id. CreateNewEhrReference and GetEREConfigurationStruct fill that cache
 * lazily and ResetState empties it. StoreState runs a database procedure before the base save and
 * logs a failure instead of rethrowing it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using PriteTra;
using PriteTra.Expression;
using VCLib.Common;
using ExpressionBuilder = AttributeSet;
using EHR.Entities;
using ClientInformationException = VCLib.Common.ProcessException;
using QueryResultList = System.Collections.Generic.List<EntityFactories.EntityRecord>;
using FilterGroup = DependencyBuilder;
using ComparisonExpression = BinaryExpression;
using ConstantExpression = ArrayValue;
using ColumnNameExpression = Schema.FieldDescriptor;
using ActionItem = ProcessDescriptor;

namespace EhrReferences
{
    /// <summary>
    /// Класс,который предоставляет данные и редактирует данные в таблице зависимостей
    /// </summary>
    public partial class EhrReferenceHolder : HolderBase<string, ReferenceAttribute>
    {
        public static readonly LookupKey HolderInfo = new LookupKey("EHR", "EhrReferenceHolder");

        public EhrReferenceHolder()
        {
            SetPresentationText("Холдер зависимостей справочников");
            sName = "EHR.EHR_REFERENCE";
            _defaultSelectTop = 3;
        }

        /// <summary>
        /// Extends the base filter so loaded records carry the entity id, RefId, the attribute's
        /// code and name, and the PId id, alongside whatever the base filter already selects.
        /// </summary>
        protected override ExpressionBuilder CreateFilter()
        {
            ExpressionBuilder qp = base.CreateFilter();
            qp.AddPath(new Path(ReferenceAttribute.EntityColumn, ExpressionType.IdField));
            qp.Add(ReferenceAttribute.RefIdColumn);
            qp.AddPath(new Path(ReferenceAttribute.AttributeColumn, EhrColumns.Code));
            qp.AddPath(new Path(ReferenceAttribute.AttributeColumn, EhrColumns.Name));
            qp.AddPath(new Path(ReferenceAttribute.PIdColumn, ExpressionType.IdField));
            return qp;
        }

        /// <summary>
        /// Builds keys in the same "Entity.Attribute" form that ExecuteProcess builds from its
        /// parameters, e.g. entity name "Visit" and attribute code "Kind" give "Visit.Kind"; a
        /// lookup only matches when both sides produce the same string.
        /// </summary>
        protected override string GetKey(ReferenceAttribute record)
        {
            return $"{record.Entity.Name}.{record.Attribute.Code}";
        }

        #region Функциональность процесса

        /// <summary>
        /// Registers the two process names that the switch in ExecuteProcess handles, on top of the
        /// base list.
        /// </summary>
        public override List<ActionItem> GetProcesses()
        {
            List<ActionItem> lstProcesses = base.GetProcesses();
            lstProcesses.Add(new ActionItem("CheckRecordExist", null));
            lstProcesses.Add(new ActionItem("GetEhrProcess", null));
            return lstProcesses;
        }


        //--Для более быстрой работы сделаем словарь, в котором ключ - идентификатор процесса справочника, а значение - кэш записей этого процесса
        private ConcurrentDictionary<Guid, ReferenceEntry> _wayCuttingEhrReferenceCache = new ConcurrentDictionary<Guid, ReferenceEntry>();

        
        /// <summary>
        /// Drops every cached ReferenceEntry together with the base state, so the next
        /// GetEhrProcess call reloads from the database.
        /// </summary>
        protected override void ResetState()
        {
            base.ResetState();
            _wayCuttingEhrReferenceCache.Clear();
        }
        
        /// <summary>
        /// Both cases fill po and then fall out of the switch, so base.ExecuteProcess still runs
        /// afterwards, as it does for any other process name.
        /// </summary>
        public override void ExecuteProcess(Process p, ProcessOutput po)
        {
            ReferenceAttribute er = null;
            switch (p.Name)
            {
                case "CheckRecordExist":
                    string ent = p.GetParameterValue("entity").ToString();
                    string attr = p.GetParameterValue("attribute").ToString();
                    // Only a boxed true selects the process-id output; a missing, null or false
                    // parameter selects the reference value and oid output.
                    bool outEhrRusRefBook = (bool?)p.GetParameterValue("outEhrRusRefBook") == true;

                    // TryGetEhrReference fills er from the key; a miss and a record without RefId
                    // (book not loaded) are both reported to the client as exceptions.
                    if (TryGetEhrReference($"{ent}.{attr}", ref er))
                    {
                        if (er.RefId != null)
                        {
                            // With the flag set the result is the book's process id; otherwise the
                            // reference value is the main result and the oid goes to the separate
                            // "oid" output.
                            if (outEhrRusRefBook)
                                po[p] = er.RefId.Process.Id;
                            else
                            {
                                po[p] = er.RefId.Reference.Value;
                                po["oid"] = er.RefId.Oid.Value;
                            }
                        }
                        else
                            throw new ClientInformationException($"Не загружен данный справочник. Загрузите справочник с кодом: " + er.PId.RefCode.Value.Substring(8));
                    }
                    else
                        throw new ClientInformationException("Для данного атрибута данной сущности не заведена запись в таблице зависимостей справочников");
                   
                    break;
                
                case "GetEhrProcess":
                    string entGetProc = p.GetParameterValue("entity").ToString();
                    string attrGetProc = p.GetParameterValue("attribute").ToString();

                    // Same lookup as above; the book's entity path comes from PId.RefCode and the
                    // cache key from RefId.Process.Id.
                    if (TryGetEhrReference($"{entGetProc}.{attrGetProc}", ref er))
                    {
                        if (er.RefId != null)
                        {
                            GetEhrProcess(p, po, er.PId.RefCode.Value,
                                er.RefId.Process.Id);
                        }
                        else
                            throw new ClientInformationException($"Не загружен данный справочник. Загрузите справочник с кодом: " + er.PId.RefCode.Value.Substring(8));
                    }
                    else
                        throw new ClientInformationException("Для данного атрибута данной сущности не заведена запись в таблице зависимостей справочников");
                    
                    break;
            }
            
            base.ExecuteProcess(p, po);
        }

        
        /// <summary>
        /// Picks one of three routes: with "code" and "pc", an uncached single-row query; without
        /// "code" but with "criteria" or "pc", an uncached filtered list; otherwise the process-id
        /// cache, giving one row by code or the whole book.
        /// </summary>
        void GetEhrProcess(Process p, ProcessOutput po, string varCode, Guid processId)
        {
            string refFieldName = null;
            object code = null;
            EntityQuery eq;
            if (p.TryGetParameterValue("code", ref code))
            {
                // The code's runtime type picks the column, e.g. 42 searches IdEHR and "A01"
                // searches CodeEHR; a null code also goes to CodeEHR, and any other type is
                // rejected.
                if (code is int)
                    refFieldName = "IdEHR";
                else if (code is string || code is null)
                    refFieldName = "CodeEHR";
                else
                    throw new ArgumentException($"Тип параметра 'code' - {code.GetType()} для процесса GetEhrProcess задан не верно.");
                
                ExpressionBuilder pc = null;
                // Without "pc" this block is skipped and control reaches the cached by-code lookup
                // below with refFieldName already set.
                if (p.TryGetParameterValue("pc", ref pc))
                {
                    eq = new EntityQuery(varCode); // Путь до сущности, которую хотим получить (может быть как на таблицу справочника, так и в выгрузку)
                    eq.SetAttributes(pc);
                    FilterGroup criteria = new FilterGroup(); // Задаем критерий для идентификатора процесса и кода
                    criteria.Add(new ComparisonExpression(AttributeValue.ProcessId, new ConstantExpression(processId)));
                    criteria.Add(new ComparisonExpression(new ColumnNameExpression(refFieldName), new ConstantExpression(code)));
                    eq.Condition = criteria;
                    eq.Top = 1;
                    QueryResultList qrs = eq.Execute();
                    // When no row matches, po[p] is left unset rather than set to null.
                    if (qrs.Count > 0)
                        po[p] = qrs[0];
                    return;
                }
            }
            else 
            {
                Lexem cl = (Lexem)p.GetParameterValue("criteria");
                ExpressionBuilder pc = (ExpressionBuilder)p.GetParameterValue("pc");
                // If both are null, control falls through to the cache path with refFieldName
                // null, which returns the whole book.
                if (cl != null || pc != null)
                {
                    eq = new EntityQuery(varCode); // Путь до сущности, которую хотим получить (может быть как на таблицу справочника, так и в выгрузку)
                    eq.SetAttributes(pc);
                    if (cl != null)
                    {
                        FilterGroup criteria = new FilterGroup();
                        criteria.Add(new ComparisonExpression(AttributeValue.ProcessId, new ConstantExpression(processId)));
                        criteria.Add(cl);
                        eq.Condition = criteria;
                    }
                    else
                        eq.Condition = new ComparisonExpression(AttributeValue.ProcessId, new ConstantExpression(processId));
                        
                    int top = 0;
                    // Top is only applied when the caller supplies it; otherwise the query keeps
                    // its default row limit.
                    if (p.TryGetParameterValue("top", ref top))
                    {
                        eq.Top = top; 
                    }
                    QueryResultList qrs = eq.Execute();
                    po[p] = qrs;
                    return;
                }
            }
            
            
            //чтобы не перетирать изначальный объект этого класса
            using (new DisableProcessContext(false))
            {
                ReferenceEntry ewrc;
                // ewrc is a copy of the struct, but its dictionaries are shared references, so
                // items added through it land in the cached entry; replacing Rows, by contrast,
                // needs the indexer write below.
                if (_wayCuttingEhrReferenceCache.TryGetValue(processId, out ewrc))
                {
                    if (refFieldName != null)
                    {
                        AttributeValue newRef;
                        bool found;
                        // Locking on the cache object serialises access to the entry's plain
                        // Dictionaries. The query runs outside the lock, so two threads may fetch
                        // the same code; the second check before AddItem keeps Dictionary.Add from
                        // throwing on the duplicate.
                        lock (_wayCuttingEhrReferenceCache)
                            found = ewrc.TryGetItem(code, out newRef);
                        if (!found)
                        {
                            newRef = CreateNewEhrReference(varCode, processId, refFieldName, code);
                            lock (_wayCuttingEhrReferenceCache)
                            {
                                AttributeValue existing;
                                if (!ewrc.TryGetItem(code, out existing))
                                    ewrc.AddItem(code, newRef);
                            }
                        }
                        // A missed code is cached as a null item, so later lookups of it return
                        // null without querying; a null code is never cached and is queried every
                        // time.
                        po[p] = newRef;
                    }
                    else
                    {
                        //второй - когда нам надо сам selectQResultSet
                        if (ewrc.Rows == null && ewrc.entriesById != null && ewrc.entriesByCode != null)
                        {
                            //если код не указан, а именно нужно вывести селект всех записей
                            ReferenceEntry newEwr = GetEREConfigurationStruct(varCode, processId);
                            // An entry created by a by-code lookup has Rows null and non-null
                            // dictionaries, so it is replaced here by a full load. An entry from
                            // an empty book also has Rows null and empty dictionaries, so it is
                            // queried again here.
                            _wayCuttingEhrReferenceCache[processId] = newEwr;
                            po[p] = newEwr.Rows;
                        }
                        else
                        {
                            po[p] = ewrc.Rows;
                        }
                    }
                }
                else
                {
                    AttributeValue newRef;
                    if (refFieldName != null)
                    {
                        // Starts the entry with just this one item and Rows null, so a later
                        // whole-book request for the same process id sees Rows null and does a
                        // full reload.
                        newRef = CreateNewEhrReference(varCode, processId, refFieldName, code);
                        // If another thread stored an entry for this process id first, TryAdd
                        // keeps that one and drops this new entry, but this call still returns its
                        // own result.
                        _wayCuttingEhrReferenceCache.TryAdd(processId, new ReferenceEntry(newRef, code));
                        po[p] = newRef;
                    }
                    else
                    {
                        ReferenceEntry newEwrc = GetEREConfigurationStruct(varCode, processId);
                        _wayCuttingEhrReferenceCache.TryAdd(processId, newEwrc);
                        // For an empty book Rows is null, so the caller receives null instead of
                        // an empty list.
                        po[p] = newEwrc.Rows;
                    }
                }
            }
        }
        
        /// <summary>
        /// Returns the first row whose process id and IdEHR or CodeEHR column equal code, or null
        /// when none match. IdEHR and CodeEHR are added to the selected columns only when the
        /// section defines them.
        /// </summary>
        AttributeValue CreateNewEhrReference(string refVarCode, Guid processId, string refFieldName, object code)
        {
            EntityQuery eqRef = new EntityQuery(refVarCode);
            eqRef.SetAttributes(new AttributeSet(ExpressionType.AllColumns));

            var versionEntity = EntityFactories.EntityRecord.GetSectionByName(refVarCode);
            bool idVar = versionEntity.FindField("IdEHR") != null;
            bool codeVar = versionEntity.FindField("CodeEHR") != null;
            if (idVar)
            {
                eqRef.Attributes.Add(new ColumnNameExpression("IdEHR"));
            }
            if (codeVar)
            {
                eqRef.Attributes.Add(new ColumnNameExpression("CodeEHR"));
            }
            
            FilterGroup cParams = new FilterGroup(QueryOperator.And);
            cParams.Add(new ComparisonExpression(new Path(AttributeValue.ProcessId), new ConstantExpression(processId)));
            cParams.Add(new ComparisonExpression(new ColumnNameExpression(refFieldName), new ConstantExpression(code)));
            eqRef.Condition = cParams;
            eqRef.Top = 1;
            QueryResultList qrsRef = eqRef.Execute();
            if (qrsRef.Count > 0)
            {
                return (AttributeValue)qrsRef[0];
            }
            else
                return null;
        }

        
        /// <summary>
        /// Loads every row of the book for one process id with the same column selection as
        /// CreateNewEhrReference, but with no code filter and no row limit, and indexes the rows by
        /// IdEHR and CodeEHR. An empty result gives an entry whose Rows is null and whose
        /// dictionaries are empty, because a null code adds nothing.
        /// </summary>
        ReferenceEntry GetEREConfigurationStruct(string refVarCode, Guid processId)
        {
            
            EntityQuery eq2 = new EntityQuery(refVarCode);
            eq2.SetAttributes(new AttributeSet(ExpressionType.AllColumns));

            var versionEntity = EntityFactories.EntityRecord.GetSectionByName(refVarCode);
            bool idVar = versionEntity.FindField("IdEHR") != null;
            bool codeVar = versionEntity.FindField("CodeEHR") != null;
            if (idVar)
            {
                eq2.Attributes.Add(new ColumnNameExpression("IdEHR"));
            }
            if (codeVar)
            {
                eq2.Attributes.Add(new ColumnNameExpression("CodeEHR"));
            }

            FilterGroup cParams = new FilterGroup();
            cParams.Add(new ComparisonExpression(AttributeValue.ProcessId, new ConstantExpression(processId)));
            eq2.Condition = cParams;
            QueryResultList qrsCode = eq2.Execute();
            if (qrsCode.Count > 0)
            {
                return new ReferenceEntry(qrsCode, idVar, codeVar);
            }
            else
                return new ReferenceEntry(null, null);
        }
        
        protected override void StoreState(Dictionary<string, object> values)
        {
            try
            {
                // A failure here is only logged, so base.StoreState still runs even when the
                // update procedure fails.
                var ep = DataProcessFactory.CreateProcedure("sp_EhrRefUpdate", null);    // вызов наших хранимых процедур
                ep.Run();
            
            }
            catch (Exception ex)
            {
                AppLogger.Instance.Write($"EhrReferenceHolder: Не удалось обновить записи в сущности зависимостей справочников. Ошибка: {ex}", "EhrReferenceHolder", VCLib.Common.Logging.LogLevel.Error);
            }
            
            base.StoreState(values);
        }

        /// <summary>
        /// Структура для более быстрого поиска Ehr_References из данного процесса
        /// </summary>
        public struct ReferenceEntry
        {
            /// <summary>
            /// Index by integer IdEHR; holds either one item per looked-up code or every row of the
            /// book that has a non-empty IdEHR.
            /// </summary>
            public   Dictionary<int, AttributeValue> entriesById;
            /// <summary>
            /// Index by string CodeEHR, filled the same way as entriesById.
            /// </summary>
            public   Dictionary<string, AttributeValue> entriesByCode;
            /// <summary>
            /// Full row list of the book; null for entries built from single lookups or from an
            /// empty book, which is how GetEhrProcess tells it must reload.
            /// </summary>
            public QueryResultList Rows;    //рабочий, в котором код
            
            /// <summary>
            /// Stores one looked-up item under the index matching the code's type; a null code
            /// leaves both dictionaries empty, and er itself may be null to record a miss.
            /// </summary>
            public ReferenceEntry(AttributeValue er, object code)
            {
                Rows = null;
                entriesById = new Dictionary<int, AttributeValue>();
                entriesByCode = new Dictionary<string, AttributeValue>();
                if (code is int idCode)
                    entriesById.Add(idCode, er);
                else if (code is string codeS)
                    entriesByCode.Add(codeS, er);
            }
            
            /// <summary>
            /// Indexes each row by IdEHR and by CodeEHR when the section has those columns,
            /// skipping empty values. On a duplicate the first row is kept and an error is logged,
            /// e.g. two rows with IdEHR 5 keep the earlier one and write one log line.
            /// </summary>
            public ReferenceEntry(QueryResultList qr, bool idEHR, bool codeEHR)
            {
                Rows = qr;
                entriesById = new Dictionary<int, AttributeValue>();
                entriesByCode = new Dictionary<string, AttributeValue>();
                if (idEHR)
                {
                    foreach (AttributeValue er in qr)
                    {
                        if (!er.IdEHR.IsEmpty())
                        {
                            if (!entriesById.ContainsKey(er.IdEHR.AsInt()))
                            {
                                entriesById.Add(er.IdEHR.AsInt(), er);
                            }
                            else
                            {
                                AppLogger.Instance.Write($"Имеется два одинаковых кода справочника {er.GetDataName()} одной версии. IdEHR: {er.IdEHR.AsInt().ToString()} .", "EhrReferenceHolder", VCLib.Common.Logging.LogLevel.Error);     
                            }
                        }
                    }
                }
                
                if (codeEHR)
                {
                    foreach (AttributeValue er in qr)
                    {
                        if (!er.CodeEHR.IsEmpty())
                        {
                            if (!entriesByCode.ContainsKey(er.CodeEHR.Value))
                            {
                                entriesByCode.Add(er.CodeEHR.Value, er);
                            }
                            else
                            {
                                AppLogger.Instance.Write($"Имеется два одинаковых кода справочника {er.GetDataName()} одной версии. CodeEHR: {er.CodeEHR.Value} .", "EhrReferenceHolder", VCLib.Common.Logging.LogLevel.Error);     
                            }
                        }
                    }
                }
            }
            
            /// <summary>
            /// An int looks in entriesById and a null code always misses. Anything else is cast to
            /// string, which holds because GetEhrProcess only lets int, string or null through.
            /// </summary>
            internal bool TryGetItem(object code, out AttributeValue er)
            {
                if (code is int intCode)
                {
                    return entriesById.TryGetValue(intCode, out er);
                }
                if (code == null)
                {
                    er = null;
                    return false;
                }
                return entriesByCode.TryGetValue((string)code, out er);
            }

            /// <summary>
            /// Dictionary.Add throws on an existing key, so callers check with TryGetItem first
            /// under the same lock; a null code is stored nowhere.
            /// </summary>
            internal void AddItem(object code, AttributeValue er)
            {

                if (code is int intCode)
                {
                    entriesById.Add(intCode, er);
                    return;
                }
                if (code != null)
                    entriesByCode.Add((string)code, er);
            }
            
        }
        #endregion
    }
}

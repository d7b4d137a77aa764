/*
 * Builds corrective plan requests from a meeting protocol. ExecuteProcess loads the protocol with
 * its resolves and exclude rules and deletes any requests made for it earlier. When the protocol
 * is applied, it creates one correction request for each protocol item that has resolves. For each
 * such item, LoadCandidates fetches the MO's plan items, the resolves are grouped by key and
 * matched to those items, and each resolve rescales the matching plan values toward its target.
 * Records and months it sets are marked final, so later resolves leave them alone.
 * SplitByPeriodsAndInsurers then spreads each value over months and per-insurer estimates, the
 * corrected values are copied into the new request, and the loaded originals are restored from
 * saved amounts kept on the records, so these steps must run in this order.
 */
using PriteTra.Expression;
using Sorting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VCLib.Common;
using ColumnRef = ExpressionType;
using EntityChange = AttributeSet;
using EntitySegment = EntityName;
using EntityField = Fields.DataField;
using FieldValue = Fields.DataField;
using PathCollection = ExpressionList;
using AttributeName = Schema.FieldDescriptor;
using GroupKey = CompositeKeys.CompositeKey;
using ExpressionFactory = Fies.Planning.PeriodCache;
using EntityRequest = DataQuery;
using PlanEntity = EntityFactories.EntityRecord;
using EntityRecord = EntityFactories.EntityRecord;
using DataSession = Fies.PlanPeriods.PlanContext;
using PlanColumns = Fies.Organizations.AccountInfo;
using PlanRequestBase = Caldanix.Planning2.ItemNames;
using PlanRequestCorrect = PlanRequestCorrections.PlanRequestCorrectEntity;
using MeetingProtocol = MeetingProtocols.MeetingProtocolEntity;
using MeetingProtocolOnMo = MeetingProtocolsOnMo.MeetingProtocolOnMoEntity;
using MeetingProtocolOnRequest = MeetingProtocolsOnRequest.MeetingProtocolOnRequestEntity;
using MoProtocolItem = MoInProtocolModel.MoInProtocolEntity;
using RequestProtocolItem = Fies.RequestsInProtocol.RequestInProtocolEntity;
using ProtocolRequest = Fies.ProtocolRequestResults.ProtocolRequestResultEntity;
using MeetingResolve = Fies.Meeting.ExcludeRule.MeetingExcludeRuleEntity;
using MonthClassifier = Caldanix.Periods.ConfigEntry;
using EntityKey = FiesPlanItems.PathSegments;
using CandidateRecord = PlanValues.PlanValue;
using EstimateSet = PlanValueSmos.PlanValueSmo;
using EstimateStatus = PlanParameters.ParameterDefinition;
using MonthValuesSmo = MonthValueSmos.PlanItemMonthValues;
using ColumnCatalog = Fies.MonthValues.MonthValueCollection;

namespace CorrectionRequests
{
    using PathSegment = ConfigOption;
    using LookupKey = MeetingResolveModel.MeetingResolveEntity;
    using MonthValues = global::MonthValues.PlanItemMonthValues;

    /// <summary>
    /// Создание корректирующих заявок на основании протокола заседания
    /// </summary>
    public sealed class CorrectiveRequestBuilder : ProcessBase
    {
        /// <summary>
        /// Keeps whatever the base class registers and adds one process name,
        /// CreateCorrectRequestsFromServer, for both protocol entity types. Either kind of protocol
        /// therefore reaches the same case in ExecuteProcess.
        /// </summary>
        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> list = base.GetProcesses();
            list.Add(new ProcessDescriptor("CreateCorrectRequestsFromServer", "FIES.MEETING_PROTOCOL_ON_MO"));
            list.Add(new ProcessDescriptor("CreateCorrectRequestsFromServer", "FIES.MEETING_PROTOCOL_ON_REQUEST"));
            return list;
        }

        /// <summary>
        /// Расчет процента выполнения
        /// </summary>
        /// <param name="i"></param>
        /// <param name="j"></param>
        /// <returns></returns>
        private int GetCurrentPercent(int i, int j)
        {
            // Uses double arithmetic, capped at 100 and truncated by the cast. For example, i = 3
            // and j = 7 give 42.857, reported as 42, and any i above j gives 100. Every call here
            // passes a count from inside the loop over protocol items, so j is never zero.
            return (int)Math.Min(100.0 * i / j, 100.0);
        }

        /// <summary>
        /// Основной метод
        /// </summary>
        /// <param name="process"></param>
        /// <param name="output"></param>
        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            // The package ties a cancellation token to this process and is disposed when the run
            // ends. Most loops below check the token first, so a cancel request stops the run by
            // throwing at the next check.
            using (CancellationPackage package = new CancellationPackage(process))
            {
                CancellationToken token = package.GetToken();

                // Only CreateCorrectRequestsFromServer is handled. Any other name goes straight to
                // the final 100% status.
                switch (process.Name)
                {
                    case "CreateCorrectRequestsFromServer":
                        // The process object is the protocol. The load tree below lists the
                        // related paths the later steps read, so they can be brought in by the
                        // single Load call after the resolve keys are added.
                        MeetingProtocol protocol = (MeetingProtocol)process.Object;
                        protocol.SetLoadTree(new EntityChange(ColumnRef.All));
                        // Earlier results and their plan requests are loaded for the deletion step
                        // that runs before anything is built.
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { MeetingProtocol.ProtocolRequestResultsField, ProtocolRequest.PlanRequestField }));
                        // These are the paths for an MO-kind protocol: each MO item's resolves
                        // with all fields, their period alias and subprogram id, and the MO
                        // itself. The MO supplies the code, short name and filter input.
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.MoInProtocolsField, MoProtocolItem.MeetingResolvesKey, ColumnRef.All }));
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.MoInProtocolsField, MoProtocolItem.MeetingResolvesKey, LookupKey.PeriodSectionKey, MonthClassifier.PeriodAliasKey }));
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.MoInProtocolsField, MoProtocolItem.MeetingResolvesKey, LookupKey.SubprogramKey, ColumnRef.IdField }));
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.MoInProtocolsField, MoProtocolItem.MoKey, ColumnRef.All }));
                        // These are the same resolve paths for a request-kind protocol, plus the
                        // MO of each listed plan request, which is read when building moGuids and
                        // when choosing the MO of a request item.
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.RequestsInProtocolField, MoProtocolItem.MeetingResolvesKey, ColumnRef.All }));
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.RequestsInProtocolField, MoProtocolItem.MeetingResolvesKey, LookupKey.PeriodSectionKey, MonthClassifier.PeriodAliasKey }));
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.RequestsInProtocolField, MoProtocolItem.MeetingResolvesKey, LookupKey.SubprogramKey, ColumnRef.IdField }));
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.RequestsInProtocolField, RequestProtocolItem.PlanRequestField, PlanRequestBase.MoColumn, ColumnRef.All }));
                        // Exclude rules are loaded with their rule column. Their parsed conditions
                        // are collected once below and evaluated later against every matched plan
                        // value.
                        protocol.LoadTree().AddPath(new Path(new PathSegment[] { MeetingProtocol.MeetingExcludeRulesField, MeetingResolve.RuleColumn, ColumnRef.All }));
                        // The resolve key paths are loaded under the protocol's resolves. The same
                        // list later builds each resolve's GroupKey, and its values are compared
                        // position by position with those of planItemKeys, so the two lists must
                        // yield values in the same order.
                        PathCollection resolveKeys = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.MEETING_RESOLVE", false, ExpressionFactory.ItemFlags.None).ToArray());
                        EntityChange resolveChange, requestChange;
                        Path rowsPath;
                        foreach (PathSegment keyPath in resolveKeys)
                        {
                            token.ThrowIfCancellationRequested();
                            protocol.LoadTree().AddPath(new Path(new PathSegment[] { MeetingProtocol.MeetingResolvesField, keyPath }));
                        }
                        protocol.Load(false);
                        // resolveChange gathers the field paths that the exclude-rule conditions
                        // read. requestChange re-roots them under a plan item's values, so that
                        // LoadCandidates fetches exactly those fields on the records the rules are
                        // evaluated against.
                        resolveChange = new EntityChange();
                        requestChange = new EntityChange();
                        foreach (PlanEntity resolveItem in protocol.MeetingExcludeRules)
                        {
                            MeetingResolve resolve = (MeetingResolve)resolveItem;
                            token.ThrowIfCancellationRequested();
                            // Only the paths used by the condition are gathered here. Evaluation
                            // happens per record in the rescale loop.
                            ExpressionCollector.Collect(resolve.Rule.ParsedCondition(), resolveChange);
                        }
                        // For example, a condition that reads path P on a plan value becomes
                        // PlanValuesColumn/P, relative to the plan item that LoadCandidates
                        // queries.
                        rowsPath = new Path(EntityKey.PlanValuesColumn);
                        foreach (Path conditionPath in resolveChange.Paths)
                        {
                            token.ThrowIfCancellationRequested();
                            requestChange.AddPath(new Path(rowsPath, conditionPath));
                        }

                        // Running the process again for a protocol replaces its output. Every
                        // earlier result and its plan request are deleted first, whether or not
                        // the protocol is applied.
                        if (protocol.ProtocolRequestResults.Count > 0)
                        {
                            int count = protocol.ProtocolRequestResults.Count;
                            int i = 0;
                            // The status counts deletions as i / count, while the percent stays at
                            // 0 during this phase.
                            process.SetProcesStatus(0, $"Удаление ранее сформированных заявок по данному протоколу ({i} / {count})...");
                            foreach (ProtocolRequest serv in protocol.ProtocolRequestResults)
                            {
                                token.ThrowIfCancellationRequested();
                                // Both deletes run as children of one blank process: first the
                                // result, then the plan request it points to.
                                Process delProc = new Process("BLANK_PROCESS");
                                delProc.Add(new Process("Delete", serv));
                                delProc.Add(new Process("Delete", serv.PlanRequest));
                                delProc.Run();
                                i++;
                                process.SetProcesStatus(0, $"Удаление ранее сформированных заявок по данному протоколу ({i} / {count})...");
                            }
                            // The collection is emptied and the protocol saved, so the deleted
                            // results are no longer referenced before new ones are added.
                            protocol.ProtocolRequestResults.Clear();
                            new Process("Save", protocol).Run();
                        }

                        // New requests are built only when the apply flag holds true. An empty
                        // flag counts as not applied.
                        if (!protocol.IsApply.IsEmpty() && protocol.IsApply.IsTrue())
                        {
                            int count = 0;
                            // An MO-kind protocol yields its MO items. If that path gives null,
                            // the request-kind list is used instead. Each element is one protocol
                            // item and produces at most one correction request.
                            EntityCollection protocolItems = (EntityCollection)(protocol.GetFieldValue(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.MoInProtocolsField }))
                                ?? protocol.GetFieldValue(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.RequestsInProtocolField })));
                            int totalcount = protocolItems.Count;
                            // These key paths identify a plan item. They are evaluated on each
                            // candidate to match resolve groups and are copied onto every new
                            // request item.
                            PathCollection planItemKeys = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.PLAN_ITEM", false, ExpressionFactory.ItemFlags.None).ToArray());
                            // Insurer entries are sorted by display text. Every per-insurer loop
                            // below walks them in this order and matches estimates to them by
                            // case-insensitive code.
                            List<EntityRecord> insurers = ((IEnumerable<EntityRecord>)ExpressionFactory.SmoEntries()).OrderBy(p => p.GetDisplayText()).ToList();
                            // Only a request-kind protocol has this list. For the MO kind it is
                            // null, so moGuids stays null.
                            EntityCollection requestItems = (EntityCollection)protocol.GetFieldValue(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.RequestsInProtocolField }));
                            Guid[] moGuids = null;
                            if (requestItems != null)
                            {
                                // This gives the distinct MO keys of the plan requests listed in
                                // the protocol. GroupBy with the key as its element serves only to
                                // pick distinct keys. The result becomes part of the plan item
                                // filter in LoadCandidates.
                                moGuids = requestItems.Cast<RequestProtocolItem>()
                                    .GroupBy(p => (Guid)p.PlanRequest.GetMo().PrimaryKey, p => (Guid)p.PlanRequest.GetMo().PrimaryKey)
                                    .Select(g => g.Key)
                                    .ToArray();
                            }

                            // Each protocol item with resolves produces one request and one save.
                            // count advances only for such items, so the percent tracks saved
                            // requests.
                            foreach (PlanEntity protocolItem in protocolItems)
                            {
                                token.ThrowIfCancellationRequested();
                                EntityCollection values = null;
                                PlanColumns columns = null;
                                // An item is either an MO item, which carries its MO directly, or
                                // a request item, whose MO is read from its plan request. The
                                // direct cast in the else branch expects no third kind.
                                MoProtocolItem moItem = protocolItem as MoProtocolItem;
                                if (moItem != null)
                                {
                                    columns = moItem.Mo();
                                    values = moItem.MeetingResolves().GetSmoList();
                                }
                                else
                                {
                                    RequestProtocolItem requestItem = (RequestProtocolItem)protocolItem;
                                    columns = requestItem.PlanRequest.GetMo();
                                    values = requestItem.MeetingResolves.GetSmoList();
                                }
                                // The status shows the MO code and short name even when the item
                                // has no resolves and nothing further happens for it.
                                process.SetProcesStatus(GetCurrentPercent(count, totalcount), "Формирование заявки по МО (" + columns.MoCode.GetText() + " - " + columns.ShortName.GetText() + ")...");
                                // Items without resolves create no request and are not counted.
                                if (values.Count > 0)
                                {
                                    ProtocolRequest requestService = null;
                                    // There is one entry per resolve group. Item1 holds the
                                    // group's resolves with their kind bits, and Item2 holds the
                                    // candidate plan items whose keys match the group key.
                                    Dictionary<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>> dicGroupData = new Dictionary<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>>();
                                    // One timestamp feeds both dates: the request date keeps only
                                    // the date part, and the create date keeps the full time.
                                    DateTime dtRequestedDate = AppConfiguration.ConfigDefaults.GetSyncedTime();
                                    // The result entity links the protocol to a new corrective
                                    // request, created in the result's own context, and both are
                                    // handed to the Save at the end of this item.
                                    requestService = (ProtocolRequest)PlanEntity.Create("FIES.PROTOCOL_REQUEST_RESULT", true);
                                    requestService.MeetingProtocol = (MeetingProtocol)((PlanEntity)protocol);
                                    requestService.PlanRequest = (PlanRequestCorrect)requestService.GetContext().Create("FIES.PLAN_REQUEST_CORRECT", true);
                                    ((PlanRequestCorrect)requestService.PlanRequest).CorrectionType().SetValue(1);
                                    // The comment shows the protocol number and the meeting date.
                                    // An empty meeting date formats as DateTime.MinValue, that is
                                    // 01.01.0001.
                                    requestService.PlanRequest.Comment().SetValue(
                                        string.Format("Корректирующая заявка по результатам протокола №{0} от {1:dd.MM.yyyy}",
                                        protocol.ProtocolNumber.GetText(),
                                        protocol.MeetingDate.Value.GetValueOrDefault()));
                                    requestService.PlanRequest.RequestDate().SetValue(dtRequestedDate.Date);
                                    requestService.PlanRequest.GetCreateDate().SetValue(dtRequestedDate);
                                    // Fixed status codes, the protocol's plan period and the
                                    // item's MO are set on the request before any items are added.
                                    requestService.PlanRequest.YearStatus().SetValue(5);
                                    requestService.PlanRequest.PeriodStatus().SetValue(5);
                                    requestService.PlanRequest.SetPlanPeriod(((PlanEntity)protocol.PlanPeriod) as DataSession);
                                    requestService.PlanRequest.SetMo((PlanColumns)((PlanEntity)columns));

                                    // This is a sub-count over the item's resolves, shown beside
                                    // the outer percent.
                                    int totalcount1 = values.Count;
                                    int i1 = 0;
                                    process.SetProcesStatus(GetCurrentPercent(count, totalcount), string.Format("Формирование заявки по МО ({0} - {1}) ({2} / {3})...", columns.MoCode.GetText(), columns.ShortName.GetText(), i1, totalcount1));

                                    IEnumerable<Tuple<EntityKey, bool>> groups;
                                    IEnumerable<EntityKey> pending;
                                    foreach (PlanEntity value in values)
                                    {
                                        LookupKey key = (LookupKey)value;
                                        token.ThrowIfCancellationRequested();
                                        // The resolve's key values form a GroupKey, so resolves
                                        // that share all key values fall into one group. A null
                                        // value in the key later acts as a wildcard when matching
                                        // plan items.
                                        GroupKey groupKey = new GroupKey(ExpressionFactory.ResolveValues((object[])resolveKeys.Evaluate(key, null), ExpressionFactory.ObjectArrayConverter.Default));
                                        Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>> listGroupData;
                                        // The first resolve with a given key creates the group
                                        // entry, and later ones reuse it.
                                        if (!dicGroupData.TryGetValue(groupKey, out listGroupData))
                                        {
                                            listGroupData = new Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>(new List<Tuple<LookupKey, int>>(), new List<EntityKey>());
                                            dicGroupData.Add(groupKey, listGroupData);
                                        }
                                        // Kind bits: 1 means no period section (whole year) and 4
                                        // means a period section. 2 means a parameter group
                                        // without a specific parameter, and 8 covers every other
                                        // case. A resolve with a period section and a parameter
                                        // gives 4 | 8 = 12. One without a period section but with
                                        // only a group gives 1 | 2 = 3.
                                        int keyType = (key.PeriodSection() == null ? 1 : 4) | (key.ParameterGroup() != null && key.PlanParameter() == null ? 2 : 8);
                                        // Only bits 1 and 8 are tested later. Bits 2 and 4 follow
                                        // from their absence.
                                        listGroupData.Item1.Add(new Tuple<LookupKey, int>(key, keyType));
                                        i1++;
                                        process.SetProcesStatus(GetCurrentPercent(count, totalcount), string.Format("Формирование заявки по МО ({0} - {1}) ({2} / {3})...", columns.MoCode.GetText(), columns.ShortName.GetText(), i1, totalcount1));
                                    }

                                    // This loads the plan items for this MO as of the meeting
                                    // date, one per plan item key, each flagged false by
                                    // LoadCandidates. pending is a lazy query over the returned
                                    // dictionary values and is enumerated again at the copy stage.
                                    groups = LoadCandidates(protocol.PlanPeriod, columns, protocol.MeetingDate.Value.GetValueOrDefault(), moGuids, requestChange);
                                    pending = groups.Where(p => p.Item2 == false).Select(p => p.Item1);

                                    foreach (EntityKey candidate in pending)
                                    {
                                        token.ThrowIfCancellationRequested();
                                        // These are the candidate's key values in planItemKeys
                                        // order, compared index by index with each group key.
                                        object[] keyValues = ExpressionFactory.ResolveValues((object[])planItemKeys.Evaluate(candidate, null), ExpressionFactory.ObjectArrayConverter.Default);
                                        // A candidate may match several groups and is then added
                                        // to each of them.
                                        foreach (KeyValuePair<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>> groupData in dicGroupData)
                                        {
                                            token.ThrowIfCancellationRequested();
                                            int index = 0;
                                            bool matches = true;
                                            // A null group value skips its position. Any non-null
                                            // value must equal the candidate's value at the same
                                            // index. For example, group [A, null, C] matches
                                            // candidate [A, B, C] but not [A, B, D].
                                            foreach (object keyValue in groupData.Key.GetKeys())
                                            {
                                                token.ThrowIfCancellationRequested();
                                                if (keyValue == null)
                                                {
                                                    index++;
                                                }
                                                else
                                                {
                                                    // Equals on boxed values also compares types, so a
                                                    // number of one numeric type never equals the same
                                                    // number stored as another type.
                                                    if (!keyValue.Equals(keyValues[index]))
                                                    {
                                                        matches = false;
                                                        break;
                                                    }
                                                    index++;
                                                }
                                            }
                                            if (matches)
                                            {
                                                groupData.Value.Item2.Add(candidate);
                                            }
                                        }
                                    }

                                    // Groups run from fewest matching candidates to most. Each
                                    // resolve locks what it sets, so this order decides which
                                    // resolve adjusts a shared record first.
                                    foreach (KeyValuePair<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>> nrData in dicGroupData.OrderBy(p => p.Value.Item2.Count))
                                    {
                                        token.ThrowIfCancellationRequested();
                                        List<EntityKey> groupCandidates = nrData.Value.Item2;
                                        // Resolves within a group are sorted with
                                        // DescendingTupleComparer. Because each one locks what it
                                        // changes, this order also sets precedence inside the
                                        // group.
                                        nrData.Value.Item1.Sort(DescendingTupleComparer<LookupKey>.GetInstance());
                                        foreach (Tuple<LookupKey, int> group in nrData.Value.Item1)
                                        {
                                            token.ThrowIfCancellationRequested();
                                            // For each resolve, freeRecords holds the matching
                                            // records still open for change and allRecords holds
                                            // every matching record. The difference between their
                                            // sums is the fixed share.
                                            List<CandidateRecord> freeRecords = new List<CandidateRecord>();
                                            List<CandidateRecord> allRecords = new List<CandidateRecord>();
                                            foreach (EntityKey candidate in groupCandidates)
                                            {
                                                token.ThrowIfCancellationRequested();
                                                IEnumerable<CandidateRecord> rows;
                                                // Bit 8 takes records of the exact plan parameter.
                                                // Otherwise (bit 2) it takes records whose parameter
                                                // belongs to the resolve's parameter group.
                                                if ((group.Item2 & 8) == 8)
                                                {
                                                    // rows is a lazy query that each Count and Where
                                                    // below runs again. That is why the IsFinal flags
                                                    // set in the exclude-rule loop are seen by the later
                                                    // filter.
                                                    rows = candidate.PlanValues.OfType<CandidateRecord>()
                                                        .Where(p => PlanEntity.AreEqual(p.GetPlanParameter(), group.Item1.PlanParameter()));
                                                }
                                                else
                                                {
                                                    rows = candidate.PlanValues.OfType<CandidateRecord>()
                                                        .Where(p => PlanEntity.AreEqual(p.GetPlanParameter().GetParameterGroup(), group.Item1.ParameterGroup()));
                                                }
                                                foreach (CandidateRecord record in rows)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    // A record for which any exclude rule's condition is
                                                    // true is marked final with every month flagged.
                                                    // That keeps it out of freeRecords, while its value
                                                    // still counts in allRecords as fixed. Marking it
                                                    // again for later resolves changes nothing.
                                                    foreach (PlanEntity resolveItem in protocol.MeetingExcludeRules)
                                                    {
                                                        MeetingResolve resolve = (MeetingResolve)resolveItem;
                                                        token.ThrowIfCancellationRequested();
                                                        // The condition is evaluated on the plan value
                                                        // record, whose fields were loaded through
                                                        // requestChange. Its result is cast straight to
                                                        // bool.
                                                        if ((bool)resolve.Rule.ParsedCondition().Evaluate(record, null))
                                                        {
                                                            record.IsFinal = true;
                                                            // Month flags are set only when month values exist.
                                                            // IsFinal alone is enough to remove the record from
                                                            // freeRecords.
                                                            if (record.GetPlanItemMonthValues() != null)
                                                            {
                                                                foreach (KeyValuePair<string, AttributeName> month in ExpressionFactory.MonthKeysByCode())
                                                                {
                                                                    token.ThrowIfCancellationRequested();
                                                                    // MonthFlags is keyed by text: here by the codes
                                                                    // from MonthKeysByCode, elsewhere by period alias
                                                                    // text and by month column name. The checks rely on
                                                                    // these naming the same months.
                                                                    record.GetPlanItemMonthValues().MonthFlags[month.Key] = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // This runs the lazy query again. A candidate with
                                                // no records of this parameter or group adds nothing
                                                // for this resolve.
                                                if (rows.Count() > 0)
                                                {
                                                    // A resolve tied to a subprogram keeps only records
                                                    // whose subprogram id equals that subprogram's
                                                    // primary key, so records without a subprogram drop
                                                    // out.
                                                    if (group.Item1.Subprogramm() != null)
                                                    {
                                                        rows = rows.Where(p =>
                                                        {
                                                            object unitId = p.GetFieldValue(new Path(new PathSegment[] { CandidateRecord.SubprogrammColumn, ColumnRef.IdField }));
                                                            return unitId != null && unitId.Equals(group.Item1.Subprogramm().PrimaryKey);
                                                        });
                                                    }
                                                    // Only a candidate that still has matching records
                                                    // after the subprogram filter is selected for
                                                    // copying into the request. This file only ever sets
                                                    // the flag to true.
                                                    if (rows.Count() > 0)
                                                    {
                                                        candidate.IsSelected = true;
                                                    }
                                                    // freeRecords leaves out final records and
                                                    // allRecords keeps them, so their values make up
                                                    // fixedPart below.
                                                    freeRecords.AddRange(rows.Where(p => !p.IsFinal));
                                                    allRecords.AddRange(rows);
                                                }
                                            }

                                            // With no free records there is nothing to rescale,
                                            // and no flags are set for this resolve.
                                            if (freeRecords.Count != 0)
                                            {
                                                decimal current = decimal.Zero;
                                                // The target is the resolve's value, and an empty
                                                // value counts as zero.
                                                decimal target = group.Item1.Value().Value.GetValueOrDefault();
                                                Path valuePath = null;
                                                // A resolve with a period section works on that
                                                // period's month field in each record's month
                                                // values. Otherwise it works on the record's total
                                                // Value.
                                                bool byMonth = !((group.Item2 & 1) == 1);
                                                if (byMonth)
                                                {
                                                    // This is the field named by the period alias text
                                                    // inside the record's month values.
                                                    valuePath = new Path(new PathSegment[] { CandidateRecord.PlanItemMonthValuesColumn, new AttributeName(group.Item1.PeriodSection().PeriodAlias.GetText()) });
                                                    // Records whose alias month is already flagged
                                                    // contribute zero. Unflagged ones contribute that
                                                    // month's value, or zero when it is not a decimal.
                                                    current = freeRecords.Sum(p =>
                                                        p.GetPlanItemMonthValues() == null || !p.GetPlanItemMonthValues().MonthFlags.ContainsKey(group.Item1.PeriodSection().PeriodAlias.GetText())
                                                            ? (p.GetFieldValue(valuePath) as decimal?).GetValueOrDefault()
                                                            : decimal.Zero);
                                                    // If the free months sum to zero but a target is
                                                    // set, each record's month is seeded with its total
                                                    // Value, and current becomes the sum of those
                                                    // totals, giving the rescale a base. Records without
                                                    // month values still add to current but get no
                                                    // seeded field.
                                                    if (current == decimal.Zero && target != decimal.Zero)
                                                    {
                                                        foreach (CandidateRecord record in freeRecords)
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            current += record.GetValue().Value.GetValueOrDefault();
                                                            ((PlanEntity)record.GetPlanItemMonthValues())?.SetFieldValue(new AttributeName(group.Item1.PeriodSection().PeriodAlias.GetText()), record.GetValue().Value.GetValueOrDefault());
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // Total mode reads Value directly, and the cast
                                                    // needs every free record to hold a decimal there.
                                                    valuePath = new Path(CandidateRecord.ValueColumn);
                                                    current = freeRecords.Sum(p => (decimal)p.GetFieldValue(valuePath));
                                                    // With a zero sum and a non-zero target, every free
                                                    // record is set to 1 and current counts them, which
                                                    // gives equal weights. Three records give current =
                                                    // 3.
                                                    if (current == decimal.Zero && target != decimal.Zero)
                                                    {
                                                        foreach (CandidateRecord record in freeRecords)
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            current++;
                                                            record.SetFieldValue(valuePath, 1);
                                                        }
                                                    }
                                                }
                                                // fixedPart is what the matched but locked records
                                                // hold, and only the rest of the target is spread
                                                // over the free records. For example, values 10
                                                // (final), 30 and 60 (free) give current 90 and
                                                // fixedPart 10, so a target of 200 leaves 190
                                                // available.
                                                decimal fixedPart = allRecords.Sum(p => (p.GetFieldValue(valuePath) as decimal?).GetValueOrDefault()) - current;
                                                decimal available = target - fixedPart;
                                                // Nothing changes when the free records already add
                                                // up to what is available.
                                                if (current != available)
                                                {
                                                    bool fromZero = current == decimal.Zero;
                                                    decimal assigned = decimal.Zero;
                                                    // Starting from zero, each record gets the floor of
                                                    // an equal share. Otherwise every positive amount is
                                                    // scaled by available / current: 190 / 90 ≈ 2.111,
                                                    // so 30 becomes 63.33 and 60 becomes 126.67 before
                                                    // rounding.
                                                    decimal ratio = fromZero ? Math.Floor(available / freeRecords.Count) : available / current;
                                                    decimal remainder = decimal.Zero;
                                                    foreach (CandidateRecord record in freeRecords)
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        // In month mode, a record whose alias month is
                                                        // already flagged is skipped. Total mode takes every
                                                        // free record.
                                                        if (!byMonth || record.GetPlanItemMonthValues() == null || !record.GetPlanItemMonthValues().MonthFlags.ContainsKey(group.Item1.PeriodSection().PeriodAlias.GetText()))
                                                        {
                                                            // The stored value is read as decimal?, so a missing
                                                            // or non-decimal value becomes 0.
                                                            decimal? stored = record.GetFieldValue(valuePath) as decimal?;
                                                            decimal amount = stored.GetValueOrDefault();
                                                            // Only positive amounts are scaled, because scaling
                                                            // zero changes nothing. In the zero-start case every
                                                            // record takes part.
                                                            if (fromZero || amount > decimal.Zero)
                                                            {
                                                                // The value before the change is kept on the record,
                                                                // so the copy stage can put it back on the loaded
                                                                // plan value after copying the new one.
                                                                record.PlanAmount = amount;
                                                                if (fromZero)
                                                                {
                                                                    // A zero share becomes 1, and a record that would
                                                                    // push the assigned sum past available is skipped.
                                                                    // For example, available 2 over three records gives
                                                                    // floor(0.67) = 0, so the first two get 1 each and
                                                                    // the third gets nothing.
                                                                    amount = ratio == decimal.Zero ? decimal.One : ratio;
                                                                    if (assigned + amount > available)
                                                                    {
                                                                        continue;
                                                                    }
                                                                    assigned += amount;
                                                                }
                                                                else
                                                                {
                                                                    amount *= ratio;
                                                                }
                                                                // In month mode, a record without month values has
                                                                // no field to write, so only its saved PlanAmount
                                                                // changes.
                                                                if (!byMonth || record.GetPlanItemMonthValues() != null)
                                                                {
                                                                    record.SetFieldValue(valuePath, amount);
                                                                }
                                                                // Precision comes from evaluating the parameter's
                                                                // round-settings lexem on the record. Only a
                                                                // non-negative int turns rounding on.
                                                                if (record.GetPlanParameter().GetRoundSettingsLexem() != null)
                                                                {
                                                                    object precision = record.GetPlanParameter().GetRoundSettingsLexem().Evaluate(record, null);
                                                                    if (precision is int && (int)precision >= 0)
                                                                    {
                                                                        // Rounding error is carried forward. remainder adds
                                                                        // up what rounding dropped, and once that sum rounds
                                                                        // to a non-zero amount, the amount is added to the
                                                                        // current record. With precision 0, the amounts 1.4,
                                                                        // 1.4 and 1.2 become 1, 2 and 1, which keeps the
                                                                        // total of 4.
                                                                        decimal rounded = Math.Round(amount, (int)precision, MidpointRounding.AwayFromZero);
                                                                        remainder += amount - rounded;
                                                                        amount = rounded;
                                                                        if (!byMonth || record.GetPlanItemMonthValues() != null)
                                                                        {
                                                                            record.SetFieldValue(valuePath, rounded);
                                                                        }
                                                                        decimal carry = Math.Round(remainder, (int)precision, MidpointRounding.AwayFromZero);
                                                                        if (carry != decimal.Zero)
                                                                        {
                                                                            // A negative carry is not applied to a record
                                                                            // rounded to zero, so the carry cannot push that
                                                                            // record below zero. The carry stays in remainder
                                                                            // for the next record.
                                                                            if (!(amount == decimal.Zero) || !(carry < decimal.Zero))
                                                                            {
                                                                                remainder -= carry;
                                                                                amount += carry;
                                                                                if (!byMonth || record.GetPlanItemMonthValues() != null)
                                                                                {
                                                                                    record.SetFieldValue(valuePath, amount);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // Visited records are excluded from this update. For
                                                                // the rest, the record's total is recomputed from
                                                                // its months after a per-month change, rounded or not.
                                                                if (byMonth && !record.IsFinal && record.GetPlanItemMonthValues() != null)
                                                                {
                                                                    // GetTotalValue of the month values supplies the new
                                                                    // total, so the split and copy stages read a Value
                                                                    // that matches the months.
                                                                    record.GetValue().SetValue(record.GetPlanItemMonthValues().GetTotalValue());
                                                                }
                                                            }
                                                            else if (!byMonth)
                                                            {
                                                                // In total mode, an unscaled record with a
                                                                // non-positive amount has each month saved to
                                                                // MonthlyAmounts and then zeroed, and each insurer's
                                                                // month saved to AmountsByMonth and then zeroed. The
                                                                // copy then carries zeros, while the copy stage
                                                                // restores the loaded record from the saved amounts.
                                                                foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                                                                {
                                                                    token.ThrowIfCancellationRequested();
                                                                    if (record.GetPlanItemMonthValues() != null)
                                                                    {
                                                                        record.GetPlanItemMonthValues().MonthlyAmounts[column] = (decimal)record.GetPlanItemMonthValues().GetFieldValue(column);
                                                                        record.GetPlanItemMonthValues().SetFieldValue(column, decimal.Zero);
                                                                    }
                                                                    foreach (EntityRecord insurer in insurers)
                                                                    {
                                                                        token.ThrowIfCancellationRequested();
                                                                        // Estimates are matched to insurers by
                                                                        // case-insensitive code. A missing one is created
                                                                        // with fresh month values and kept in the record's
                                                                        // PlanValueSmos list, which the copy stage searches
                                                                        // together with the loaded estimates and then
                                                                        // clears.
                                                                        EstimateSet estimate = record.GetPlanValueSmos().OfType<EstimateSet>()
                                                                            .FirstOrDefault(p => string.Compare(p.GetSmo().SmoCode().GetText(), ((InsurerRegistry.InsuranceOrgRef)insurer).SmoCode().GetText(), true) == 0);
                                                                        if (estimate == null)
                                                                        {
                                                                            estimate = (EstimateSet)PlanEntity.Create("FIES.PLAN_VALUE_SMO", true);
                                                                            estimate.SetPlanValue((CandidateRecord)((PlanEntity)record));
                                                                            estimate.SetPlanItemMonthValuesSmo((MonthValuesSmo)estimate.GetContext().Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true));
                                                                            estimate.SetSmo(insurer as InsurerRegistry.InsuranceOrgRef);
                                                                            record.PlanValueSmos.Add(estimate);
                                                                        }
                                                                        else
                                                                        {
                                                                            // An existing estimate keeps its month amount in
                                                                            // AmountsByMonth before being zeroed. A new one has
                                                                            // nothing to save.
                                                                            estimate.GetPlanItemMonthValuesSmo().AmountsByMonth[column] = (decimal)estimate.GetPlanItemMonthValuesSmo().GetFieldValue(column);
                                                                        }
                                                                        // New and existing estimates alike end up with this
                                                                        // month set to zero.
                                                                        estimate.GetPlanItemMonthValuesSmo().SetFieldValue(column, decimal.Zero);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // A whole-year resolve locks every free record with
                                                // all months flagged and moves on to the next
                                                // resolve. A period resolve flags only its own
                                                // month, which leaves the other months open to later
                                                // resolves.
                                                if ((group.Item2 & 1) == 1)
                                                {
                                                    foreach (CandidateRecord record in freeRecords)
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        record.IsFinal = true;
                                                        if (record.GetPlanItemMonthValues() != null)
                                                        {
                                                            foreach (KeyValuePair<string, AttributeName> month in ExpressionFactory.MonthKeysByCode())
                                                            {
                                                                token.ThrowIfCancellationRequested();
                                                                record.GetPlanItemMonthValues().MonthFlags[month.Key] = true;
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                                foreach (CandidateRecord record in freeRecords)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    if (record.GetPlanItemMonthValues() != null)
                                                    {
                                                        // Flagging the alias month makes later resolves for
                                                        // the same month skip this record, and makes
                                                        // SplitByPeriodsAndInsurers treat that month as
                                                        // fixed.
                                                        record.GetPlanItemMonthValues().MonthFlags[group.Item1.PeriodSection().PeriodAlias.GetText()] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // This is a second pass over the same pending items. Only
                                    // those selected by some resolve become request items.
                                    foreach (EntityKey candidate in pending)
                                    {
                                        token.ThrowIfCancellationRequested();
                                        if (candidate.IsSelected)
                                        {
                                            EntityKey requestItem;
                                            foreach (CandidateRecord record in candidate.PlanValues)
                                            {
                                                token.ThrowIfCancellationRequested();
                                                // The split runs on the loaded records first, so the
                                                // copy below takes months and insurer amounts that
                                                // agree with each corrected total.
                                                SplitByPeriodsAndInsurers(record, insurers);
                                            }
                                            {
                                                // The new item on the corrective request gets a
                                                // fixed status code, the approved flag and the MO
                                                // code text. Its key fields are copied from the
                                                // candidate after the values.
                                                requestItem = requestService.PlanRequest.GetPlanItems().AddNew() as EntityKey;
                                                requestItem.Status.SetValue(2);
                                                requestItem.Approved.SetValue(true);
                                                requestItem.Mo.SetValue(columns.MoCode.GetText());
                                                foreach (CandidateRecord source in candidate.PlanValues)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    CandidateRecord copy = requestItem.PlanValues.AddNew() as CandidateRecord;
                                                    copy.SetPlanParameter(((PlanEntity)source.GetPlanParameter()) as EstimateStatus);
                                                    copy.GetTfomsStatus().SetValue(2);
                                                    // The copy takes the value as corrected by the
                                                    // rescale and the split.
                                                    copy.GetValue().SetValue(source.GetValue().Value.GetValueOrDefault());
                                                    // The rescale loop stores the value before the
                                                    // change in PlanAmount. When that is above -1, the
                                                    // loaded value is put back and marked unchanged, so
                                                    // only the request carries the correction.
                                                    if (source.PlanAmount > decimal.MinusOne)
                                                    {
                                                        source.GetValue().SetValue(source.PlanAmount);
                                                        source.GetValue().SetChanged(false);
                                                    }
                                                    // Month values and insurer estimates are copied only
                                                    // for parameters flagged as month-split. An empty
                                                    // flag counts as not split.
                                                    if (!source.GetPlanParameter().GetIsMonthSplit().IsEmpty() && source.GetPlanParameter().GetIsMonthSplit().IsTrue())
                                                    {
                                                        copy.SetPlanItemMonthValues((MonthValues)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                                        foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            // The month is copied from the source, or 0 when the
                                                            // source has no month values. The source month is
                                                            // then restored from MonthlyAmounts when a saved
                                                            // amount exists, and the field is marked unchanged.
                                                            copy.GetPlanItemMonthValues().SetFieldValue(column, source.GetPlanItemMonthValues() == null ? 0 : source.GetPlanItemMonthValues().GetFieldValue(column));
                                                            decimal savedValue;
                                                            if (source.GetPlanItemMonthValues() != null && source.GetPlanItemMonthValues().MonthlyAmounts.TryGetValue(column, out savedValue))
                                                            {
                                                                source.GetPlanItemMonthValues().SetFieldValue(column, savedValue);
                                                                source.GetPlanItemMonthValues().GetFields()[column].SetChanged(false);
                                                            }
                                                            foreach (EntityRecord insurer in insurers)
                                                            {
                                                                token.ThrowIfCancellationRequested();
                                                                // The source estimate is searched in the loaded
                                                                // estimates and in those created during the rescale.
                                                                // A copy estimate is created the first time each
                                                                // insurer comes up, with its total taken from the
                                                                // source or set to zero.
                                                                EstimateSet sourceEstimate = source.GetPlanValueSmos().OfType<EstimateSet>()
                                                                    .Union(source.PlanValueSmos)
                                                                    .FirstOrDefault(p => string.Compare(p.GetSmo().SmoCode().GetText(), ((InsurerRegistry.InsuranceOrgRef)insurer).SmoCode().GetText(), true) == 0);
                                                                EstimateSet copyEstimate = copy.GetPlanValueSmos().OfType<EstimateSet>()
                                                                    .FirstOrDefault(p => string.Compare(p.GetSmo().SmoCode().GetText(), ((InsurerRegistry.InsuranceOrgRef)insurer).SmoCode().GetText(), true) == 0);
                                                                if (copyEstimate == null)
                                                                {
                                                                    copyEstimate = copy.GetPlanValueSmos().AddNew() as EstimateSet;
                                                                    copyEstimate.SetPlanItemMonthValuesSmo(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as MonthValuesSmo);
                                                                    copyEstimate.SetSmo(insurer as InsurerRegistry.InsuranceOrgRef);
                                                                    copyEstimate.SetPlanItemSmo(null);
                                                                    copyEstimate.GetValue().SetValue(sourceEstimate == null || sourceEstimate.GetValue().IsEmpty() ? decimal.Zero : sourceEstimate.GetValue().Value.GetValueOrDefault());
                                                                }
                                                                // The month amount comes from the source estimate,
                                                                // or 0 when the estimate is missing or its value is
                                                                // empty. The source's saved month amount is then
                                                                // restored and the field marked unchanged.
                                                                copyEstimate.GetPlanItemMonthValuesSmo().SetFieldValue(column, sourceEstimate == null || sourceEstimate.GetValue().IsEmpty() ? 0 : sourceEstimate.GetPlanItemMonthValuesSmo().GetFieldValue(column));
                                                                decimal savedEstimate;
                                                                if (sourceEstimate != null && sourceEstimate.GetPlanItemMonthValuesSmo().AmountsByMonth.TryGetValue(column, out savedEstimate))
                                                                {
                                                                    sourceEstimate.GetPlanItemMonthValuesSmo().SetFieldValue(column, savedEstimate);
                                                                }
                                                                if (sourceEstimate != null)
                                                                {
                                                                    sourceEstimate.GetPlanItemMonthValuesSmo().GetFields()[column].SetChanged(false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // This clears the list of created estimates and each
                                                    // loaded estimate's saved month amounts, and
                                                    // deactivates the source month values, which ends
                                                    // this record's use of that shared state.
                                                    source.PlanValueSmos.Clear();
                                                    foreach (PlanEntity estimate in source.GetPlanValueSmos())
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        ((EstimateSet)estimate).GetPlanItemMonthValuesSmo().AmountsByMonth.Clear();
                                                    }
                                                    if (source.GetPlanItemMonthValues() != null)
                                                    {
                                                        source.GetPlanItemMonthValues().IsActive = false;
                                                    }
                                                }
                                                // Key fields are copied last, so the new item
                                                // carries the candidate's plan item identity fields.
                                                foreach (Path keyPath in planItemKeys)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    requestItem.SetFieldValue(keyPath, candidate.GetFieldValue(keyPath));
                                                }
                                                requestService.PlanRequest.GetPlanItems().Add(requestItem);
                                            }
                                        }
                                    }

                                    // Items that LoadCandidates flagged true are copied as they
                                    // are, with their own statuses, values, months and insurer
                                    // amounts. They never entered pending, so nothing on them was
                                    // changed or needs restoring.
                                    if (groups != null)
                                    {
                                        foreach (EntityKey sent in groups.Where(p => p.Item2).Select(p => p.Item1))
                                        {
                                            token.ThrowIfCancellationRequested();
                                            EntityKey requestItem = requestService.PlanRequest.GetPlanItems().AddNew() as EntityKey;
                                            requestItem.Status.SetValue(sent.Status.AsInt());
                                            foreach (CandidateRecord source in sent.PlanValues)
                                            {
                                                token.ThrowIfCancellationRequested();
                                                CandidateRecord copy = requestItem.PlanValues.AddNew() as CandidateRecord;
                                                copy.SetPlanParameter(((PlanEntity)source.GetPlanParameter()) as EstimateStatus);
                                                copy.GetTfomsStatus().SetValue(source.GetTfomsStatus().AsInt());
                                                copy.GetValue().SetValue(source.GetValue().Value.GetValueOrDefault());
                                                if (!source.GetPlanParameter().GetIsMonthSplit().IsEmpty() && source.GetPlanParameter().GetIsMonthSplit().IsTrue())
                                                {
                                                    copy.SetPlanItemMonthValues((MonthValues)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                                    foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        // Without source month values, the null-conditional
                                                        // hands a null to the copied field.
                                                        copy.GetPlanItemMonthValues().SetFieldValue(column, ((PlanEntity)source.GetPlanItemMonthValues())?.GetFieldValue(column));
                                                        foreach (EntityRecord insurer in insurers)
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            EstimateSet sourceEstimate = source.GetPlanValueSmos().OfType<EstimateSet>()
                                                                .Union(source.PlanValueSmos)
                                                                .FirstOrDefault(p => string.Compare(p.GetSmo().SmoCode().GetText(), ((InsurerRegistry.InsuranceOrgRef)insurer).SmoCode().GetText(), true) == 0);
                                                            // Here an insurer without a source estimate gets no
                                                            // copy estimate, whereas the selected-item copy
                                                            // creates one for every insurer.
                                                            if (sourceEstimate != null)
                                                            {
                                                                EstimateSet copyEstimate = copy.GetPlanValueSmos().OfType<EstimateSet>()
                                                                    .FirstOrDefault(p => string.Compare(p.GetSmo().SmoCode().GetText(), ((InsurerRegistry.InsuranceOrgRef)insurer).SmoCode().GetText(), true) == 0);
                                                                if (copyEstimate == null)
                                                                {
                                                                    copyEstimate = copy.GetPlanValueSmos().AddNew() as EstimateSet;
                                                                    copyEstimate.SetPlanItemMonthValuesSmo(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as MonthValuesSmo);
                                                                    copyEstimate.SetSmo(insurer as InsurerRegistry.InsuranceOrgRef);
                                                                    copyEstimate.SetPlanItemSmo(null);
                                                                    copyEstimate.GetValue().SetValue(sourceEstimate.GetValue().Value.GetValueOrDefault());
                                                                }
                                                                copyEstimate.GetPlanItemMonthValuesSmo().SetFieldValue(column, sourceEstimate.GetPlanItemMonthValuesSmo().GetFieldValue(column));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            foreach (Path keyPath in planItemKeys)
                                            {
                                                token.ThrowIfCancellationRequested();
                                                requestItem.SetFieldValue(keyPath, sent.GetFieldValue(keyPath));
                                            }
                                            requestService.PlanRequest.GetPlanItems().Add(requestItem);
                                        }
                                    }

                                    // count advances before the save, so the status for this item
                                    // already reports it as done. One Save per item stores the
                                    // result together with its request.
                                    count++;
                                    process.SetProcesStatus(GetCurrentPercent(count, totalcount),
                                        string.Format("Сохранение заявки по МО ({0} - {1}) ({2} / {3})...", columns.MoCode.GetText(), columns.ShortName.GetText(), count, totalcount));
                                    new Process("Save", requestService).Run();
                                }
                            }
                        }
                        break;
                }
                // This is reached after any process name, including ones the switch ignores. A
                // cancellation or other exception skips it.
                process.SetProcesStatus(100, "Все заявки успешно сформированы!");
            }
        }

        /// <summary>
        /// Разбивка на периоды и СМО
        /// </summary>
        /// <param name="record"></param>
        /// <param name="insurers"></param>
        private void SplitByPeriodsAndInsurers(CandidateRecord record, List<EntityRecord> insurers)
        {
            // Spreads a record's Value over its unflagged months, then spreads each month over the
            // insurer estimates, with the same carry-forward rounding as the rescale. Any failure
            // is rethrown with a fixed message, and the original is kept as the inner exception.
            try
            {
                // Records without month values have nothing to split.
                if (record.GetPlanItemMonthValues() == null)
                {
                    return;
                }
                bool hasPrecision = false;
                int precision = 0;
                object precisionValue;
                // The same precision rule as in the rescale applies: the evaluated lexem must be a
                // non-negative int.
                if (record.GetPlanParameter().GetRoundSettingsLexem() != null)
                {
                    precisionValue = record.GetPlanParameter().GetRoundSettingsLexem().Evaluate(record, null);
                    if (precisionValue is int && (int)precisionValue >= 0)
                    {
                        hasPrecision = true;
                        precision = (int)precisionValue;
                    }
                }
                decimal total = decimal.Zero;
                decimal free = decimal.Zero;
                decimal fixedPart, available;
                // total covers every month, while free covers only the months no resolve has
                // flagged, which are the ones allowed to change.
                foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                {
                    decimal value = (decimal)record.GetPlanItemMonthValues().GetFieldValue(column);
                    total += value;
                    if (!record.GetPlanItemMonthValues().MonthFlags.ContainsKey(column.Name))
                    {
                        free += value;
                    }
                }
                // With no positive month total, a zero Value clears all months. A non-zero Value
                // sets each month to 1 as an even base and marks the month values active, so the
                // amounts saved below are recorded as 0 instead of the seed. total becomes the
                // number of month keys.
                if (total <= decimal.Zero)
                {
                    if (record.GetValue().Value.GetValueOrDefault() == decimal.Zero)
                    {
                        foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                        {
                            record.GetPlanItemMonthValues().SetFieldValue(column, decimal.Zero);
                        }
                    }
                    else
                    {
                        foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                        {
                            record.GetPlanItemMonthValues().SetFieldValue(column, decimal.One);
                        }
                        record.GetPlanItemMonthValues().IsActive = true;
                        total = ExpressionFactory.GetMonthKeys().Count;
                    }
                }
                // Flagged months are fixed, and the rest of Value is spread over the free months
                // in proportion. For example, twelve months of 10 with one flagged give total 120,
                // free 110 and fixedPart 10, so a Value of 230 leaves 220 available, a ratio of 2,
                // and each free month becomes 20.
                fixedPart = total - free;
                available = record.GetValue().Value.GetValueOrDefault() - fixedPart;
                // This is skipped when the free months already add up, or when there are none to
                // scale, which also avoids dividing by zero.
                if (free != available && free != decimal.Zero)
                {
                    decimal ratio = available / free;
                    decimal remainder = decimal.Zero;
                    foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                    {
                        if (!record.GetPlanItemMonthValues().MonthFlags.ContainsKey(column.Name))
                        {
                            decimal value = (decimal)record.GetPlanItemMonthValues().GetFieldValue(column);
                            if (value > decimal.Zero)
                            {
                                // The amount before scaling is saved for the copy stage to
                                // restore. Seeded months (IsActive) save 0, so the loaded record
                                // goes back to empty months.
                                record.GetPlanItemMonthValues().MonthlyAmounts[column] = record.GetPlanItemMonthValues().IsActive ? decimal.Zero : value;
                                value *= ratio;
                                if (hasPrecision)
                                {
                                    decimal rounded = Math.Round(value, precision, MidpointRounding.AwayFromZero);
                                    remainder += value - rounded;
                                    value = rounded;
                                    decimal carry = Math.Round(remainder, precision, MidpointRounding.AwayFromZero);
                                    if (carry != decimal.Zero)
                                    {
                                        // The same guard applies: a negative carry is not applied
                                        // to a month rounded to zero.
                                        if (!(value == decimal.Zero) || !(carry < decimal.Zero))
                                        {
                                            remainder -= carry;
                                            value += carry;
                                        }
                                    }
                                }
                                record.GetPlanItemMonthValues().SetFieldValue(column, value);
                            }
                        }
                    }
                }
                // For each month, positive insurer amounts are scaled to add up to the month
                // value. Months whose insurer amounts sum to zero are left as they are. For
                // example, a month of 20 with insurer amounts 6 and 4 gives a ratio of 2, so they
                // become 12 and 8.
                foreach (AttributeName column in ExpressionFactory.GetMonthKeys())
                {
                    if (record.GetPlanItemMonthValues() != null)
                    {
                        decimal monthValue = (decimal)record.GetPlanItemMonthValues().GetFieldValue(column);
                        decimal estimatesSum = record.GetPlanValueSmos().OfType<EstimateSet>()
                            .Sum(p => (decimal)p.GetPlanItemMonthValuesSmo().GetFieldValue(column));
                        if (estimatesSum > decimal.Zero && estimatesSum != monthValue)
                        {
                            decimal ratio = monthValue / estimatesSum;
                            decimal remainder = decimal.Zero;
                            foreach (EstimateSet estimate in record.GetPlanValueSmos().OfType<EstimateSet>())
                            {
                                decimal value = (decimal)estimate.GetPlanItemMonthValuesSmo().GetFieldValue(column);
                                if (value > decimal.Zero)
                                {
                                    value *= ratio;
                                    if (hasPrecision)
                                    {
                                        decimal rounded = Math.Round(value, precision, MidpointRounding.AwayFromZero);
                                        remainder += value - rounded;
                                        value = rounded;
                                        decimal carry = Math.Round(remainder, precision, MidpointRounding.AwayFromZero);
                                        if (carry != decimal.Zero)
                                        {
                                            if (!(value == decimal.Zero) || !(carry < decimal.Zero))
                                            {
                                                remainder -= carry;
                                                value += carry;
                                            }
                                        }
                                    }
                                    estimate.GetPlanItemMonthValuesSmo().SetFieldValue(column, value);
                                }
                            }
                        }
                    }
                }
                // Each estimate's total is reset to the sum of its months after the scaling above.
                foreach (EstimateSet estimate in record.GetPlanValueSmos().OfType<EstimateSet>())
                {
                    estimate.GetValue().SetValue(estimate.GetPlanItemMonthValuesSmo().TotalAmount);
                }
            }
            catch (Exception ex)
            {
                // Failures such as a month field that does not cast to decimal arrive here.
                throw new Exception("Ошибка в разбивке на периоды и СМО", ex);
            }
        }

        /// <summary>
        /// Загрузка позиций плана
        /// </summary>
        /// <param name="session"></param>
        /// <param name="columns"></param>
        /// <param name="date"></param>
        /// <param name="moGuids"></param>
        /// <param name="change"></param>
        /// <returns></returns>
        private static IEnumerable<Tuple<EntityKey, bool>> LoadCandidates(DataSession session, PlanColumns columns, DateTime date, Guid[] moGuids, EntityChange change)
        {
            // Queries plan items through the filter from BuildItemFilter for the session, MO, date
            // and optional MO keys. It loads the fields from BuildPlanItemChange plus the
            // rule-condition paths, keeps one item per plan item key and pairs each with false.
            PathCollection planItemKeys = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.PLAN_ITEM", false, ExpressionFactory.ItemFlags.None).ToArray());
            Dictionary<GroupKey, Tuple<EntityKey, bool>> result = new Dictionary<GroupKey, Tuple<EntityKey, bool>>();
            // moGuids is null for an MO-kind protocol and is passed on as is.
            EntityRequest request = new EntityRequest("FIES.PLAN_ITEM", ExpressionFactory.BuildItemFilter(session, columns, new DateTime?(date), moGuids));
            request.SetAttributes(BuildPlanItemChange());
            // change carries the rule-condition paths re-rooted under plan values, so the
            // conditions can be evaluated on the returned records.
            if (change != null)
            {
                request.Attributes.AddPaths(change.Paths);
            }
            foreach (EntityKey item in request.Execute())
            {
                // Keys here are resolved with the Extended converter, while the matching in
                // ExecuteProcess resolves both sides with Default.
                GroupKey key = new GroupKey(ExpressionFactory.ResolveValues((object[])planItemKeys.Evaluate(item, null), ExpressionFactory.ObjectArrayConverter.Extended));
                // When two items share a key, the first one the query returns is kept.
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new Tuple<EntityKey, bool>(item, false));
                }
            }
            // These are the dictionary's values, so enumerating them again yields the same items.
            return result.Values;
        }

        /// <summary>
        /// Перечень загружаемых полей позиции плана
        /// </summary>
        /// <returns></returns>
        private static EntityChange BuildPlanItemChange()
        {
            // This is the attribute set for the plan item query: the item and its plan, its values
            // with parameter, group, unit, subprogram, month values and status, and its insurer
            // estimates with their month values and request status.
            EntityChange change = new EntityChange();
            change.AddPath(new Path(ColumnRef.All));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValueSmosColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemSmoColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValueSmosColumn, EstimateSet.SmoColumn, ColumnRef.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemSmoColumn, PlanItemSmoModel.PlanItemSmoEntity.SmoPlanRequestStatusField, SmoPlanRequestStatusEntity.StatusColumn }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.SubprogrammColumn, ColumnRef.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, EstimateStatus.PlanParameterIdKey }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.ValueColumn }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, EstimateStatus.ParameterGroupKey, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn, EstimateStatus.Unit, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.SubprogrammColumn, ColumnRef.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn, ColumnCatalog.MonthValuesColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.ValueColumn }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.SmoColumn }));
            // GetSubset gives the nodes for the month values of plan values and of estimates. Each
            // month column from MonthKeysByCode is added to both, so every month field is
            // requested by name.
            EntityChange monthChange = change.GetSubset(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn }));
            EntityChange estimateMonthChange = change.GetSubset(new Path(new PathSegment[] { EntityKey.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn }));
            foreach (AttributeName column in ExpressionFactory.MonthKeysByCode().Values)
            {
                monthChange.Add(column);
                estimateMonthChange.Add(column);
            }
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.PlanValuesColumn, CandidateRecord.TfomsStatusColumn, ColumnRef.All }));
            // The paths returned by GetPlanByName for FIES.PLAN_ITEM are added last.
            change.AddPaths(ExpressionFactory.GetPlanByName("FIES.PLAN_ITEM").Paths);
            return change;
        }
    }
}

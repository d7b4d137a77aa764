using PriteTra.Expression;
using Sorting;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using VCLib.Common;

namespace CorrectionRequests
{
    /// <summary>
    /// Создание корректирующих заявок на основании протокола заседания
    /// </summary>
    public sealed class CorrectiveRequestBuilder : ProcessBase
    {
        public override List<ProcessDescriptor> GetTriggers()
        {
            List<ProcessDescriptor> list = base.GetTriggers();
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
            // The result is capped at 100. When j is zero, a positive i gives 100, while a zero i
            // gives NaN, and its cast to int is undefined.
            return (int)Math.Min(100.0 * i / j, 100.0);
        }

        /// <summary>
        /// Основной метод
        /// </summary>
        /// <param name="process"></param>
        /// <param name="output"></param>
        public override void RunProcess(Process process, ProcessOutput output)
        {
            // The cancellation package is tied to the process. Each loop checks the token, so
            // cancelling stops between records with no rollback of what was already saved.
            using (CancellationPackage package = new CancellationPackage(process))
            {
                CancellationToken token = package.GetToken();

                switch (process.Name)
                {
                    case "CreateCorrectRequestsFromServer":
                        MeetingProtocol protocol = (MeetingProtocol)process.Object;
                        ((PlanEntity)protocol).SetChange(new EntityChange((ColumnRef)ColumnRef.All));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { MeetingProtocol.RequestsField, ProtocolRequest.PlanRequestField }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.ItemsField, MoProtocolItem.ColumnsField, ColumnRef.All }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.ItemsField, MoProtocolItem.ColumnsField, LookupKey.MonthField, MonthClassifier.CodeField }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.ItemsField, MoProtocolItem.ColumnsField, LookupKey.UnitField, OrgUnit.IdField }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.ItemsField, MoProtocolItem.ValuesField, ColumnRef.All }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.ItemsField, MoProtocolItem.ColumnsField, ColumnRef.All }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.ItemsField, MoProtocolItem.ColumnsField, LookupKey.MonthField, MonthClassifier.CodeField }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.ItemsField, MoProtocolItem.ColumnsField, LookupKey.UnitField, OrgUnit.IdField }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.ItemsField, RequestProtocolItem.RequestField, PlanRequestBase.ColumnsField, ColumnRef.All }));
                        ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { MeetingProtocol.ResolvesField, MeetingResolve.ConditionField, ColumnRef.All }));
                        // The decision key paths are loaded onto the protocol's resolve items so
                        // they can later be evaluated against each protocol value.
                        PathCollection resolveKeys = ExpressionFactory.GetKeyPaths("FIES.MEETING_RESOLVE", false, ExpressionFactory.KeyPathMode.Default);
                        EntityChange resolveChange, requestChange;
                        Path rowsPath;
                        foreach (PathSegment keyPath in (ExpressionList)resolveKeys)
                        {
                            token.ThrowIfCancellationRequested();
                            ((PlanEntity)protocol).GetChange().AddPath(new Path(new PathSegment[] { MeetingProtocol.ResolveItemsField, keyPath }));
                        }
                        ((PlanEntity)protocol).Load(false);
                        resolveChange = new EntityChange();
                        requestChange = new EntityChange();
                        foreach (PlanEntity resolveItem in protocol.GetResolves())
                        {
                            MeetingResolve resolve = (MeetingResolve)resolveItem;
                            token.ThrowIfCancellationRequested();
                            // Every path used by any decision condition is collected, so plan item
                            // rows can be loaded with those fields and the conditions can be
                            // evaluated on them.
                            ExpressionCollector.Collect((PathSegment)resolve.GetCondition().GetExpression(), resolveChange);
                        }
                        rowsPath = new Path((ColumnRef)EntityKey.RowsField);
                        // The condition paths are rooted under the rows field, because the
                        // conditions are evaluated on each candidate row.
                        foreach (Path conditionPath in (ExpressionList)resolveChange.GetPaths())
                        {
                            token.ThrowIfCancellationRequested();
                            requestChange.AddPath(rowsPath.Add(true, new Path[] { conditionPath }));
                        }

                        // Requests built before for this protocol are deleted one by one, each
                        // with its plan request, and the link list is then emptied and saved. Only
                        // then are new requests built, so a rerun never duplicates them.
                        if (protocol.GetRequests().Count > 0)
                        {
                            int count = protocol.GetRequests().Count;
                            int i = 0;
                            process.SetProcesStatus(0, $"Удаление ранее сформированных заявок по данному протоколу ({i} / {count})...");
                            foreach (ProtocolRequest serv in protocol.GetRequests())
                            {
                                token.ThrowIfCancellationRequested();
                                Process delProc = new Process("BLANK_PROCESS");
                                delProc.Add(DeletionCommands.Create((PlanEntity)serv));
                                delProc.Add(DeletionCommands.Create((PlanEntity)serv.GetPlanRequest()));
                                delProc.Run();
                                i++;
                                process.SetProcesStatus(0, $"Удаление ранее сформированных заявок по данному протоколу ({i} / {count})...");
                            }
                            protocol.GetRequests().ClearItems();
                            ((PlanEntity)protocol).Save();
                        }

                        // Requests are built only when the split flag is set and true. Without it
                        // the earlier requests are still deleted and the status still reports
                        // success.
                        if (!((EntityField)protocol.GetSplitFlag()).IsEmpty() && protocol.GetSplitFlag().GetBool())
                        {
                            int count = 0;
                            // The items come from whichever protocol kind is loaded, the one per
                            // organisation first. If neither path gives a collection, Count below
                            // throws.
                            EntityCollection protocolItems = (EntityCollection)(((PlanEntity)protocol).GetValue(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_MO"), MeetingProtocolOnMo.ItemsField }))
                                ?? ((PlanEntity)protocol).GetValue(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.ItemsField })));
                            int totalcount = protocolItems.Count;
                            PathCollection planItemKeys = ExpressionFactory.GetKeyPaths("FIES.PLAN_ITEM", false, ExpressionFactory.KeyPathMode.Default);
                            List<EntityRecord> insurers = ((IEnumerable<EntityRecord>)ExpressionFactory.GetInsurers()).OrderBy(p => ((PlanEntity)p).GetSortKey()).ToList();
                            EntityCollection requestItems = (EntityCollection)((PlanEntity)protocol).GetValue(new Path(new PathSegment[] { new EntitySegment("FIES.MEETING_PROTOCOL_ON_REQUEST"), MeetingProtocolOnRequest.ItemsField }));
                            Guid[] moGuids = null;
                            // Only protocols built on requests narrow the candidate search to the
                            // organisations of their requests. For the other kind moGuids stays
                            // null.
                            if (requestItems != null)
                            {
                                moGuids = ((IEnumerable)requestItems).Cast<RequestProtocolItem>()
                                    .GroupBy(p => ((PlanRequestBase)p.GetRequest()).GetMo().GetGuid(), p => ((PlanRequestBase)p.GetRequest()).GetMo().GetGuid())
                                    .Select(g => g.Key)
                                    .ToArray();
                            }

                            foreach (PlanEntity protocolItem in protocolItems)
                            {
                                token.ThrowIfCancellationRequested();
                                EntityCollection values = null;
                                PlanColumns columns = null;
                                MoProtocolItem moItem = protocolItem as MoProtocolItem;
                                if (moItem != null)
                                {
                                    columns = moItem.GetColumns();
                                    values = moItem.GetValues();
                                }
                                else
                                {
                                    RequestProtocolItem requestItem = (RequestProtocolItem)protocolItem;
                                    columns = ((PlanRequestBase)requestItem.GetRequest()).GetColumns();
                                    values = requestItem.GetValues();
                                }
                                process.SetProcesStatus(GetCurrentPercent(count, totalcount), "Формирование заявки по МО (" + columns.GetMoCode().GetString() + " - " + columns.GetMoName().GetString() + ")...");
                                // Protocol items without values produce no request and do not
                                // advance the counter, so the percentage can stay below 100 until
                                // the final status.
                                if (values.Count > 0)
                                {
                                    ProtocolRequest requestService = null;
                                    Dictionary<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>> dicGroupData = new Dictionary<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>>();
                                    DateTime dtRequestedDate = SessionContext.GetCurrentDate();
                                    // Each request is a result link to the protocol with a child
                                    // correcting plan request. The kind, state and stage values
                                    // are fixed codes.
                                    requestService = (ProtocolRequest)PlanEntity.Create("FIES.PROTOCOL_REQUEST_RESULT", true);
                                    requestService.SetProtocol((MeetingProtocol)((PlanEntity)protocol).GetReference(null));
                                    requestService.SetPlanRequest((PlanRequestCorrect)((PlanEntity)requestService).GetChildren().CreateItem("FIES.PLAN_REQUEST_CORRECT", true));
                                    ((PlanRequestCorrect)requestService.GetPlanRequest()).GetKind().SetInt(1);
                                    requestService.GetPlanRequest().GetComment().SetString(
                                        string.Format("Корректирующая заявка по результатам протокола №{0} от {1:dd.MM.yyyy}",
                                        protocol.GetNumber().GetString(),
                                        protocol.GetProtocolDate().GetDateTime()));
                                    // The request date takes only the day part of the session
                                    // date, while the creation time keeps the full value.
                                    requestService.GetPlanRequest().GetRequestDate().SetDate(dtRequestedDate.Date);
                                    requestService.GetPlanRequest().GetCreatedAt().SetDate(dtRequestedDate);
                                    requestService.GetPlanRequest().GetState().SetInt(5);
                                    requestService.GetPlanRequest().GetStage().SetInt(5);
                                    ((PlanRequestBase)requestService.GetPlanRequest()).SetSession(((PlanEntity)protocol.GetSession()).GetReference(null) as DataSession);
                                    ((PlanRequestBase)requestService.GetPlanRequest()).SetColumns((PlanColumns)((PlanEntity)columns).GetReference(null));

                                    int totalcount1 = values.Count;
                                    int i1 = 0;
                                    process.SetProcesStatus(GetCurrentPercent(count, totalcount), string.Format("Формирование заявки по МО ({0} - {1}) ({2} / {3})...", columns.GetMoCode().GetString(), columns.GetMoName().GetString(), i1, totalcount1));

                                    IEnumerable<Tuple<EntityKey, bool>> groups;
                                    IEnumerable<EntityKey> pending;
                                    foreach (PlanEntity value in values)
                                    {
                                        LookupKey key = (LookupKey)value;
                                        token.ThrowIfCancellationRequested();
                                        // Protocol values are grouped by the normalised values of
                                        // the decision key paths. Values with equal keys share one
                                        // list of candidates.
                                        GroupKey groupKey = new GroupKey((IEnumerable<object>)ExpressionFactory.NormalizeValues((object[])((Lexem)resolveKeys).Evaluate(key, null), ExpressionFactory.KeyValueMode.Normalized));
                                        Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>> listGroupData;
                                        if (!dicGroupData.TryGetValue(groupKey, out listGroupData))
                                        {
                                            listGroupData = new Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>(new List<Tuple<LookupKey, int>>(), new List<EntityKey>());
                                            dicGroupData.Add(groupKey, listGroupData);
                                        }
                                        // Key type bits: 1 means a whole-year value and 4 a single
                                        // month. 2 means matched by parent item and 8 by the
                                        // owning item. For example, a monthly value with an owner
                                        // gives 4|8 = 12.
                                        int keyType = (key.GetMonth() == null ? 1 : 4) | (key.GetParent() != null && key.GetOwner() == null ? 2 : 8);
                                        listGroupData.Item1.Add(new Tuple<LookupKey, int>(key, keyType));
                                        i1++;
                                        process.SetProcesStatus(GetCurrentPercent(count, totalcount), string.Format("Формирование заявки по МО ({0} - {1}) ({2} / {3})...", columns.GetMoCode().GetString(), columns.GetMoName().GetString(), i1, totalcount1));
                                    }

                                    groups = LoadCandidates(protocol.GetSession(), columns, protocol.GetProtocolDate().GetDateTime(), moGuids, requestChange);
                                    // Only candidates flagged false are redistributed.
                                    // LoadCandidates always sets the flag to false, so the copy
                                    // loop for sent items below adds nothing.
                                    pending = groups.Where(p => p.Item2 == false).Select(p => p.Item1);

                                    foreach (EntityKey candidate in pending)
                                    {
                                        token.ThrowIfCancellationRequested();
                                        // Keys are compared in Normalized mode here.
                                        // LoadCandidates dedupes by Raw mode, so two candidates
                                        // can fall into the same group.
                                        object[] keyValues = ExpressionFactory.NormalizeValues((object[])((Lexem)planItemKeys).Evaluate(candidate, null), ExpressionFactory.KeyValueMode.Normalized);
                                        foreach (KeyValuePair<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>> groupData in dicGroupData)
                                        {
                                            token.ThrowIfCancellationRequested();
                                            int index = 0;
                                            bool matches = true;
                                            // A null in the group key acts as a wildcard for that
                                            // position. Non-null values must equal the candidate's
                                            // normalised key value at the same index, so both key
                                            // lists must share one order.
                                            foreach (object keyValue in (List<object>)groupData.Key.GetValues())
                                            {
                                                token.ThrowIfCancellationRequested();
                                                if (keyValue == null)
                                                {
                                                    index++;
                                                }
                                                else
                                                {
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

                                    // Groups with the fewest matched plan items go first. Their
                                    // locks then fix those rows before wider groups share out what
                                    // remains.
                                    foreach (KeyValuePair<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>> nrData in dicGroupData.OrderBy(p => p.Value.Item2.Count))
                                    {
                                        token.ThrowIfCancellationRequested();
                                        List<EntityKey> groupCandidates = nrData.Value.Item2;
                                        // The comparer orders each group's protocol values by
                                        // their key type before they are shared out.
                                        nrData.Value.Item1.Sort((IComparer<Tuple<LookupKey, int>>)DescendingTupleComparer<LookupKey>.GetInstance());
                                        foreach (Tuple<LookupKey, int> group in nrData.Value.Item1)
                                        {
                                            token.ThrowIfCancellationRequested();
                                            List<CandidateRecord> freeRecords = new List<CandidateRecord>();
                                            List<CandidateRecord> allRecords = new List<CandidateRecord>();
                                            foreach (EntityKey candidate in groupCandidates)
                                            {
                                                token.ThrowIfCancellationRequested();
                                                IEnumerable<CandidateRecord> rows;
                                                // Bit 8 matches rows by their own plan item.
                                                // Otherwise rows are matched by the parent of their
                                                // plan item.
                                                if ((group.Item2 & 8) == 8)
                                                {
                                                    rows = ((IEnumerable)candidate.GetRows()).OfType<CandidateRecord>()
                                                        .Where(p => PlanEntity.AreSame((PlanEntity)p.GetPlanItem(), (PlanEntity)group.Item1.GetOwner()));
                                                }
                                                else
                                                {
                                                    rows = ((IEnumerable)candidate.GetRows()).OfType<CandidateRecord>()
                                                        .Where(p => PlanEntity.AreSame((PlanEntity)p.GetPlanItem().GetParent(), (PlanEntity)group.Item1.GetParent()));
                                                }
                                                foreach (CandidateRecord record in rows)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    // Rows that satisfy any meeting decision condition
                                                    // are marked visited with all months locked, so they
                                                    // count as fixed and are never rescaled.
                                                    foreach (PlanEntity resolveItem in protocol.GetResolves())
                                                    {
                                                        MeetingResolve resolve = (MeetingResolve)resolveItem;
                                                        token.ThrowIfCancellationRequested();
                                                        if ((bool)resolve.GetCondition().GetExpression().Evaluate(record, null))
                                                        {
                                                            record.Visited = true;
                                                            if (record.GetMonthValues() != null)
                                                            {
                                                                foreach (KeyValuePair<string, MonthClassifier> month in ExpressionFactory.GetMonthMap())
                                                                {
                                                                    token.ThrowIfCancellationRequested();
                                                                    record.GetMonthValues().LockedMonths[month.Key] = true;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // The unit filter applies only when the protocol
                                                // value names a unit. A candidate is selected only
                                                // if some row survives it. The rows are collected
                                                // even when the candidate is not selected.
                                                if (rows.Count() > 0)
                                                {
                                                    if (group.Item1.GetUnit() != null)
                                                    {
                                                        rows = rows.Where(p =>
                                                        {
                                                            object unitId = ((PlanEntity)p).GetValue(new Path(new PathSegment[] { CandidateRecord.UnitField, OrgUnit.IdField }));
                                                            return unitId != null && unitId.Equals(group.Item1.GetUnit().GetOrganization().GetGuid());
                                                        });
                                                    }
                                                    if (rows.Count() > 0)
                                                    {
                                                        candidate.SetSelected(true);
                                                    }
                                                    freeRecords.AddRange(rows.Where(p => !p.Visited));
                                                    allRecords.AddRange(rows);
                                                }
                                            }

                                            if (freeRecords.Count != 0)
                                            {
                                                decimal current = decimal.Zero;
                                                decimal target = group.Item1.GetAmount().GetDecimal();
                                                Path valuePath = null;
                                                bool byMonth = !((group.Item2 & 1) == 1);
                                                if (byMonth)
                                                {
                                                    valuePath = new Path(new PathSegment[] { CandidateRecord.MonthValuesField, new AttributeName(group.Item1.GetMonth().GetCode().GetString()) });
                                                    current = freeRecords.Sum(p =>
                                                        p.GetMonthValues() == null || !p.GetMonthValues().LockedMonths.ContainsKey(group.Item1.GetMonth().GetCode().GetString())
                                                            ? (((PlanEntity)p).GetValue(valuePath) as decimal?).GetValueOrDefault()
                                                            : decimal.Zero);
                                                    // Free records with no volume in this month take
                                                    // their whole-year total into the month, so the
                                                    // scaling ratio below has a non-zero base.
                                                    if (current == decimal.Zero && target != decimal.Zero)
                                                    {
                                                        foreach (CandidateRecord record in freeRecords)
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            current += record.GetTotalAmount().GetDecimal();
                                                            ((PlanEntity)record.GetMonthValues())?.SetColumn((ColumnRef)new AttributeName(group.Item1.GetMonth().GetCode().GetString()), record.GetTotalAmount().GetDecimal());
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    valuePath = new Path((ColumnRef)CandidateRecord.AmountField);
                                                    current = freeRecords.Sum(p => (decimal)((PlanEntity)p).GetValue(valuePath));
                                                    // With no volume at all, each free record is seeded
                                                    // with one, so the later ratio becomes available
                                                    // divided by the number of records.
                                                    if (current == decimal.Zero && target != decimal.Zero)
                                                    {
                                                        foreach (CandidateRecord record in freeRecords)
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            current++;
                                                            ((PlanEntity)record).SetValue(valuePath, 1);
                                                        }
                                                    }
                                                }
                                                // Fixed part is the volume held by records already
                                                // visited or locked, which this group must not
                                                // touch. Available is what the decision's target
                                                // leaves for the free records. For example, a target
                                                // of 100 with 30 fixed leaves 70.
                                                decimal fixedPart = allRecords.Sum(p => (((PlanEntity)p).GetValue(valuePath) as decimal?).GetValueOrDefault()) - current;
                                                decimal available = target - fixedPart;
                                                // When the free records already sum to the available
                                                // volume, nothing is rescaled and OriginalValue
                                                // stays unset for them.
                                                if (current != available)
                                                {
                                                    bool fromZero = current == decimal.Zero;
                                                    decimal assigned = decimal.Zero;
                                                    // When starting from zero, each free record gets an
                                                    // equal whole share of the available volume. For
                                                    // example, 10 over 3 records gives 3 each, and the
                                                    // fourth unit is never placed. When the free records
                                                    // already hold a volume, the ratio scales them
                                                    // instead. For example, 12 available over a current
                                                    // total of 8 gives 1.5, so a record holding 2
                                                    // becomes 3.
                                                    decimal ratio = fromZero ? Math.Floor(available / freeRecords.Count) : available / current;
                                                    decimal remainder = decimal.Zero;
                                                    foreach (CandidateRecord record in freeRecords)
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        if (!byMonth || record.GetMonthValues() == null || !record.GetMonthValues().LockedMonths.ContainsKey(group.Item1.GetMonth().GetCode().GetString()))
                                                        {
                                                            decimal? stored = ((PlanEntity)record).GetValue(valuePath) as decimal?;
                                                            decimal amount = stored.GetValueOrDefault();
                                                            if (fromZero || amount > decimal.Zero)
                                                            {
                                                                // Keeps the pre-scaling amount so the total can be
                                                                // put back on the source row after it is copied into
                                                                // the request.
                                                                record.OriginalValue = amount;
                                                                if (fromZero)
                                                                {
                                                                    // A share that floors to zero still gives each
                                                                    // record one unit, until the running sum would
                                                                    // exceed the available volume. For example, 2 over 5
                                                                    // records gives one unit to each of the first two
                                                                    // records only.
                                                                    amount = ratio == decimal.Zero ? decimal.One : ratio;
                                                                    if (assigned + amount > available)
                                                                    {
                                                                        // Records skipped here keep their stored amount and
                                                                        // get no OriginalValue, so their total is not
                                                                        // restored when the request row is copied.
                                                                        continue;
                                                                    }
                                                                    assigned += amount;
                                                                }
                                                                else
                                                                {
                                                                    amount *= ratio;
                                                                }
                                                                if (!byMonth || record.GetMonthValues() != null)
                                                                {
                                                                    ((PlanEntity)record).SetValue(valuePath, amount);
                                                                }
                                                                if (record.GetPlanItem().GetPrecision() != null)
                                                                {
                                                                    object precision = record.GetPlanItem().GetPrecision().Evaluate(record, null);
                                                                    if (precision is int && (int)precision >= 0)
                                                                    {
                                                                        decimal rounded = Math.Round(amount, (int)precision, MidpointRounding.AwayFromZero);
                                                                        // The remainder collects what rounding cut off
                                                                        // across records. Once it reaches a whole step at
                                                                        // the given precision, that step is added to the
                                                                        // current record. For example, with precision 0,
                                                                        // amounts 1.4, 1.4 and 1.2 become 1, 2 and 1, and
                                                                        // the sum of 4 is kept.
                                                                        remainder += amount - rounded;
                                                                        amount = rounded;
                                                                        if (!byMonth || record.GetMonthValues() != null)
                                                                        {
                                                                            ((PlanEntity)record).SetValue(valuePath, rounded);
                                                                        }
                                                                        decimal carry = Math.Round(remainder, (int)precision, MidpointRounding.AwayFromZero);
                                                                        if (carry != decimal.Zero)
                                                                        {
                                                                            // A negative carry is never applied to a record that
                                                                            // rounded to zero, so no value can go below zero.
                                                                            // Such a carry stays in the remainder for a later
                                                                            // record.
                                                                            if (!(amount == decimal.Zero) || !(carry < decimal.Zero))
                                                                            {
                                                                                remainder -= carry;
                                                                                amount += carry;
                                                                                if (!byMonth || record.GetMonthValues() != null)
                                                                                {
                                                                                    ((PlanEntity)record).SetValue(valuePath, amount);
                                                                                }
                                                                            }
                                                                        }
                                                                        // Visited records are excluded from this update. For
                                                                        // the rest, the record's total is recomputed from
                                                                        // its months after a per-month change.
                                                                        if (byMonth && !record.Visited && record.GetMonthValues() != null)
                                                                        {
                                                                            record.GetTotalAmount().SetDecimal(record.GetMonthValues().GetTotal());
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            else if (!byMonth)
                                                            {
                                                                foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                                                                {
                                                                    token.ThrowIfCancellationRequested();
                                                                    if (record.GetMonthValues() != null)
                                                                    {
                                                                        record.GetMonthValues().SavedValues[(ColumnRef)column] = (decimal)((PlanEntity)record.GetMonthValues()).GetColumn((ColumnRef)column);
                                                                        ((PlanEntity)record.GetMonthValues()).SetColumn((ColumnRef)column, decimal.Zero);
                                                                    }
                                                                    foreach (EntityRecord insurer in insurers)
                                                                    {
                                                                        token.ThrowIfCancellationRequested();
                                                                        EstimateSet estimate = ((IEnumerable)record.GetEstimates()).OfType<EstimateSet>()
                                                                            .FirstOrDefault(p => string.Compare(((PlanEntity)p.GetInsurer()).GetCode(), ((PlanEntity)insurer).GetCode(), true) == 0);
                                                                        if (estimate == null)
                                                                        {
                                                                            // Missing insurer estimates are created and held in
                                                                            // AddedEstimates rather than added to the record's
                                                                            // own collection. The copy step below merges the two
                                                                            // lists and then clears AddedEstimates.
                                                                            estimate = (EstimateSet)PlanEntity.Create("FIES.PLAN_VALUE_SMO", true);
                                                                            estimate.SetCandidate((CandidateRecord)((PlanEntity)record).GetReference(null));
                                                                            estimate.SetMonthValues((MonthValuesSmo)((PlanEntity)estimate).GetChildren().CreateItem("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true));
                                                                            estimate.SetInsurer(((PlanEntity)insurer).GetReference(null) as EntityRecord);
                                                                            record.AddedEstimates.Add(estimate);
                                                                        }
                                                                        else
                                                                        {
                                                                            estimate.GetMonthValues().SavedValues[(ColumnRef)column] = (decimal)((PlanEntity)estimate.GetMonthValues()).GetColumn((ColumnRef)column);
                                                                        }
                                                                        ((PlanEntity)estimate.GetMonthValues()).SetColumn((ColumnRef)column, decimal.Zero);
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                // Whole-year decisions lock every month of their
                                                // free records. Later groups for the same rows then
                                                // treat those records as fixed.
                                                if ((group.Item2 & 1) == 1)
                                                {
                                                    foreach (CandidateRecord record in freeRecords)
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        record.Visited = true;
                                                        if (record.GetMonthValues() != null)
                                                        {
                                                            foreach (KeyValuePair<string, MonthClassifier> month in ExpressionFactory.GetMonthMap())
                                                            {
                                                                token.ThrowIfCancellationRequested();
                                                                record.GetMonthValues().LockedMonths[month.Key] = true;
                                                            }
                                                        }
                                                    }
                                                    continue;
                                                }
                                                // Month decisions lock only their own month, so the
                                                // other months of the same record can still be
                                                // scaled by later groups.
                                                foreach (CandidateRecord record in freeRecords)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    if (record.GetMonthValues() != null)
                                                    {
                                                        record.GetMonthValues().LockedMonths[group.Item1.GetMonth().GetCode().GetString()] = true;
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Each selected candidate becomes one request item with
                                    // operation 2. Its rows are split over months and insurers
                                    // first, so the copy holds the final distribution.
                                    foreach (EntityKey candidate in pending)
                                    {
                                        token.ThrowIfCancellationRequested();
                                        if (candidate.IsSelected())
                                        {
                                            EntityKey requestItem;
                                            foreach (CandidateRecord record in candidate.GetRows())
                                            {
                                                token.ThrowIfCancellationRequested();
                                                SplitByPeriodsAndInsurers(record, insurers);
                                            }
                                            {
                                                requestItem = ((PlanRequestBase)requestService.GetPlanRequest()).GetItems().AddNew() as EntityKey;
                                                requestItem.GetOperation().SetInt(2);
                                                requestItem.GetCorrected().SetBool(true);
                                                requestItem.GetMoCode().SetString(((PlanEntity)columns).GetCode());
                                                foreach (CandidateRecord source in candidate.GetRows())
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    CandidateRecord copy = requestItem.GetRows().AddNew() as CandidateRecord;
                                                    copy.SetPlanItem(((PlanEntity)source.GetPlanItem()).GetReference(null) as EstimateStatus);
                                                    copy.GetOperation().SetInt(2);
                                                    copy.GetTotalAmount().SetDecimal(source.GetTotalAmount().GetDecimal());
                                                    // OriginalValue above minus one means the amount was
                                                    // rescaled. The source then gets its old total back
                                                    // with the modified flag cleared, so saving the
                                                    // source does not persist the change.
                                                    if (source.OriginalValue > decimal.MinusOne)
                                                    {
                                                        source.GetTotalAmount().SetDecimal(source.OriginalValue);
                                                        ((EntityField)source.GetTotalAmount()).SetModified(false);
                                                    }
                                                    // Month and insurer breakdowns are copied only for
                                                    // plan items with the distribute flag set. Other
                                                    // rows carry only their total.
                                                    if (!((EntityField)source.GetPlanItem().GetDistributeFlag()).IsEmpty() && source.GetPlanItem().GetDistributeFlag().GetBool())
                                                    {
                                                        copy.SetMonthValues((MonthValues)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                                        foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            ((PlanEntity)copy.GetMonthValues()).SetColumn((ColumnRef)column, source.GetMonthValues() == null ? (object)0 : ((PlanEntity)source.GetMonthValues()).GetColumn((ColumnRef)column));
                                                            decimal savedValue;
                                                            // After copying, the source months and estimates get
                                                            // their saved values back and lose the modified
                                                            // flag. Only the request copy keeps the new
                                                            // distribution.
                                                            if (source.GetMonthValues() != null && source.GetMonthValues().SavedValues.TryGetValue((ColumnRef)column, out savedValue))
                                                            {
                                                                ((PlanEntity)source.GetMonthValues()).SetColumn((ColumnRef)column, savedValue);
                                                                (((Lexem)column).Evaluate(source.GetMonthValues(), null) as FieldValue).SetModified(false);
                                                            }
                                                            foreach (EntityRecord insurer in insurers)
                                                            {
                                                                token.ThrowIfCancellationRequested();
                                                                EstimateSet sourceEstimate = ((IEnumerable)source.GetEstimates()).OfType<EstimateSet>()
                                                                    .Union((IEnumerable<EstimateSet>)source.AddedEstimates)
                                                                    .FirstOrDefault(p => string.Compare(((PlanEntity)p.GetInsurer()).GetCode(), ((PlanEntity)insurer).GetCode(), true) == 0);
                                                                EstimateSet copyEstimate = ((IEnumerable)copy.GetEstimates()).OfType<EstimateSet>()
                                                                    .FirstOrDefault(p => string.Compare(((PlanEntity)p.GetInsurer()).GetCode(), ((PlanEntity)insurer).GetCode(), true) == 0);
                                                                if (copyEstimate == null)
                                                                {
                                                                    copyEstimate = copy.GetEstimates().AddNew() as EstimateSet;
                                                                    copyEstimate.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as MonthValuesSmo);
                                                                    copyEstimate.SetInsurer(((PlanEntity)insurer).GetReference(null) as EntityRecord);
                                                                    copyEstimate.SetSource(null);
                                                                    copyEstimate.GetTotalAmount().SetDecimal(sourceEstimate == null || ((EntityField)sourceEstimate.GetTotalAmount()).IsEmpty() ? decimal.Zero : sourceEstimate.GetTotalAmount().GetDecimal());
                                                                }
                                                                ((PlanEntity)copyEstimate.GetMonthValues()).SetColumn((ColumnRef)column, sourceEstimate == null || ((EntityField)sourceEstimate.GetTotalAmount()).IsEmpty() ? (object)0 : ((PlanEntity)sourceEstimate.GetMonthValues()).GetColumn((ColumnRef)column));
                                                                decimal savedEstimate;
                                                                if (sourceEstimate != null && sourceEstimate.GetMonthValues().SavedValues.TryGetValue((ColumnRef)column, out savedEstimate))
                                                                {
                                                                    ((PlanEntity)sourceEstimate.GetMonthValues()).SetColumn((ColumnRef)column, savedEstimate);
                                                                }
                                                                if (sourceEstimate != null)
                                                                {
                                                                    (((Lexem)column).Evaluate(sourceEstimate.GetMonthValues(), null) as FieldValue).SetModified(false);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Per-record scratch state is cleared here: added
                                                    // estimates, saved values and the default fill flag.
                                                    // A later protocol item that loads the same record
                                                    // then starts clean.
                                                    source.AddedEstimates.Clear();
                                                    foreach (PlanEntity estimate in source.GetEstimates())
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        ((EstimateSet)estimate).GetMonthValues().SavedValues.Clear();
                                                    }
                                                    if (source.GetMonthValues() != null)
                                                    {
                                                        source.GetMonthValues().IsFilledByDefault = false;
                                                    }
                                                }
                                                foreach (Path keyPath in (ExpressionList)planItemKeys)
                                                {
                                                    token.ThrowIfCancellationRequested();
                                                    ((PlanEntity)requestItem).SetValue(keyPath, ((PlanEntity)candidate).GetValue(keyPath));
                                                }
                                                ((PlanRequestBase)requestService.GetPlanRequest()).GetItems().Add((PlanEntity)requestItem);
                                            }
                                        }
                                    }

                                    if (groups != null)
                                    {
                                        foreach (EntityKey sent in groups.Where(p => p.Item2).Select(p => p.Item1))
                                        {
                                            token.ThrowIfCancellationRequested();
                                            EntityKey requestItem = ((PlanRequestBase)requestService.GetPlanRequest()).GetItems().AddNew() as EntityKey;
                                            requestItem.GetOperation().SetInt(sent.GetOperation().GetInt());
                                            foreach (CandidateRecord source in sent.GetRows())
                                            {
                                                token.ThrowIfCancellationRequested();
                                                CandidateRecord copy = requestItem.GetRows().AddNew() as CandidateRecord;
                                                copy.SetPlanItem(((PlanEntity)source.GetPlanItem()).GetReference(null) as EstimateStatus);
                                                copy.GetOperation().SetInt(source.GetOperation().GetInt());
                                                copy.GetTotalAmount().SetDecimal(source.GetTotalAmount().GetDecimal());
                                                if (!((EntityField)source.GetPlanItem().GetDistributeFlag()).IsEmpty() && source.GetPlanItem().GetDistributeFlag().GetBool())
                                                {
                                                    copy.SetMonthValues((MonthValues)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                                    foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                                                    {
                                                        token.ThrowIfCancellationRequested();
                                                        ((PlanEntity)copy.GetMonthValues()).SetColumn((ColumnRef)column, ((PlanEntity)source.GetMonthValues())?.GetColumn((ColumnRef)column));
                                                        foreach (EntityRecord insurer in insurers)
                                                        {
                                                            token.ThrowIfCancellationRequested();
                                                            EstimateSet sourceEstimate = ((IEnumerable)source.GetEstimates()).OfType<EstimateSet>()
                                                                .Union((IEnumerable<EstimateSet>)source.AddedEstimates)
                                                                .FirstOrDefault(p => string.Compare(((PlanEntity)p.GetInsurer()).GetCode(), ((PlanEntity)insurer).GetCode(), true) == 0);
                                                            if (sourceEstimate != null)
                                                            {
                                                                EstimateSet copyEstimate = ((IEnumerable)copy.GetEstimates()).OfType<EstimateSet>()
                                                                    .FirstOrDefault(p => string.Compare(((PlanEntity)p.GetInsurer()).GetCode(), ((PlanEntity)insurer).GetCode(), true) == 0);
                                                                if (copyEstimate == null)
                                                                {
                                                                    copyEstimate = copy.GetEstimates().AddNew() as EstimateSet;
                                                                    copyEstimate.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as MonthValuesSmo);
                                                                    copyEstimate.SetInsurer(((PlanEntity)insurer).GetReference(null) as EntityRecord);
                                                                    copyEstimate.SetSource(null);
                                                                    copyEstimate.GetTotalAmount().SetDecimal(sourceEstimate.GetTotalAmount().GetDecimal());
                                                                }
                                                                ((PlanEntity)copyEstimate.GetMonthValues()).SetColumn((ColumnRef)column, ((PlanEntity)sourceEstimate.GetMonthValues()).GetColumn((ColumnRef)column));
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            foreach (Path keyPath in (ExpressionList)planItemKeys)
                                            {
                                                token.ThrowIfCancellationRequested();
                                                ((PlanEntity)requestItem).SetValue(keyPath, ((PlanEntity)sent).GetValue(keyPath));
                                            }
                                            ((PlanRequestBase)requestService.GetPlanRequest()).GetItems().Add((PlanEntity)requestItem);
                                        }
                                    }

                                    count++;
                                    process.SetProcesStatus(GetCurrentPercent(count, totalcount),
                                        string.Format("Сохранение заявки по МО ({0} - {1}) ({2} / {3})...", columns.GetMoCode().GetString(), columns.GetMoName().GetString(), count, totalcount));
                                    // Saves one request per protocol item. A failure here leaves
                                    // the earlier requests saved and the old ones already deleted.
                                    EntityStore.Save((PlanEntity)requestService);
                                }
                            }
                        }
                        break;
                }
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
            // Any failure is wrapped with a message naming this step, and the original exception
            // is kept as the inner one.
            try
            {
                // Records without month values are left as they are, and their insurer totals are
                // not recomputed.
                if (record.GetMonthValues() == null)
                {
                    return;
                }
                bool hasPrecision = false;
                int precision = 0;
                object precisionValue;
                if (record.GetPlanItem().GetPrecision() != null)
                {
                    precisionValue = record.GetPlanItem().GetPrecision().Evaluate(record, null);
                    if (precisionValue is int && (int)precisionValue >= 0)
                    {
                        hasPrecision = true;
                        precision = (int)precisionValue;
                    }
                }
                decimal total = decimal.Zero;
                decimal free = decimal.Zero;
                decimal fixedPart, available;
                foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                {
                    decimal value = (decimal)((PlanEntity)record.GetMonthValues()).GetColumn((ColumnRef)column);
                    total += value;
                    if (!record.GetMonthValues().LockedMonths.ContainsKey(column.GetName()))
                    {
                        free += value;
                    }
                }
                // When the months hold nothing but the record has a total, every month is set to
                // one and marked as filled by default. Scaling then spreads the total evenly. For
                // example, 120 over 12 months gives 10 each.
                if (total <= decimal.Zero)
                {
                    if (record.GetTotalAmount().GetDecimal() == decimal.Zero)
                    {
                        foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                        {
                            ((PlanEntity)record.GetMonthValues()).SetColumn((ColumnRef)column, decimal.Zero);
                        }
                    }
                    else
                    {
                        foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                        {
                            ((PlanEntity)record.GetMonthValues()).SetColumn((ColumnRef)column, decimal.One);
                        }
                        record.GetMonthValues().IsFilledByDefault = true;
                        total = (decimal)ExpressionFactory.GetMonthColumns().Count;
                    }
                }
                fixedPart = total - free;
                available = record.GetTotalAmount().GetDecimal() - fixedPart;
                // Only unlocked months are scaled, by available divided by their sum. For example,
                // a total of 100 with 40 locked and 30 free gives a ratio of 2, so a free month of
                // 10 becomes 20.
                if (free != available && free != decimal.Zero)
                {
                    decimal ratio = available / free;
                    decimal remainder = decimal.Zero;
                    foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                    {
                        if (!record.GetMonthValues().LockedMonths.ContainsKey(column.GetName()))
                        {
                            decimal value = (decimal)((PlanEntity)record.GetMonthValues()).GetColumn((ColumnRef)column);
                            if (value > decimal.Zero)
                            {
                                // Months filled by default save zero as their old value, so
                                // restoring the source afterwards does not leave the made-up ones.
                                record.GetMonthValues().SavedValues[(ColumnRef)column] = record.GetMonthValues().IsFilledByDefault ? decimal.Zero : value;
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
                                ((PlanEntity)record.GetMonthValues()).SetColumn((ColumnRef)column, value);
                            }
                        }
                    }
                }
                // Each month's insurer estimates are rescaled to add up to the month's value.
                // Estimates at zero stay zero, and months whose estimates sum to zero are left
                // alone.
                foreach (AttributeName column in ExpressionFactory.GetMonthColumns())
                {
                    if (record.GetMonthValues() != null)
                    {
                        decimal monthValue = (decimal)((PlanEntity)record.GetMonthValues()).GetColumn((ColumnRef)column);
                        decimal estimatesSum = ((IEnumerable)record.GetEstimates()).OfType<EstimateSet>()
                            .Sum(p => (decimal)((PlanEntity)p.GetMonthValues()).GetColumn((ColumnRef)column));
                        if (estimatesSum > decimal.Zero && estimatesSum != monthValue)
                        {
                            decimal ratio = monthValue / estimatesSum;
                            decimal remainder = decimal.Zero;
                            foreach (EstimateSet estimate in ((IEnumerable)record.GetEstimates()).OfType<EstimateSet>())
                            {
                                decimal value = (decimal)((PlanEntity)estimate.GetMonthValues()).GetColumn((ColumnRef)column);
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
                                    ((PlanEntity)estimate.GetMonthValues()).SetColumn((ColumnRef)column, value);
                                }
                            }
                        }
                    }
                }
                // Insurer totals are always rebuilt from their months after rescaling.
                foreach (EstimateSet estimate in ((IEnumerable)record.GetEstimates()).OfType<EstimateSet>())
                {
                    estimate.GetTotalAmount().SetDecimal(estimate.GetMonthValues().GetTotal());
                }
            }
            catch (Exception ex)
            {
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
            // Items are deduped by their raw plan item key values. The first item returned for a
            // key wins, and the flag is always false.
            PathCollection planItemKeys = ExpressionFactory.GetKeyPaths("FIES.PLAN_ITEM", false, ExpressionFactory.KeyPathMode.Default);
            Dictionary<GroupKey, Tuple<EntityKey, bool>> result = new Dictionary<GroupKey, Tuple<EntityKey, bool>>();
            EntityRequest request = ExpressionFactory.CreatePlanRequest(session, columns, new DateTime?(date), moGuids);
            // The decision condition paths are merged into the plan item fields, so conditions can
            // be evaluated on the loaded rows.
            request.SetChange(BuildPlanItemChange());
            if (change != null)
            {
                request.GetChange().Merge(change);
            }
            foreach (EntityKey item in request.Execute())
            {
                GroupKey key = new GroupKey((IEnumerable<object>)ExpressionFactory.NormalizeValues((object[])((Lexem)planItemKeys).Evaluate(item, null), ExpressionFactory.KeyValueMode.Raw));
                if (!result.ContainsKey(key))
                {
                    result.Add(key, new Tuple<EntityKey, bool>(item, false));
                }
            }
            return result.Values;
        }

        /// <summary>
        /// Перечень загружаемых полей позиции плана
        /// </summary>
        /// <returns></returns>
        private static EntityChange BuildPlanItemChange()
        {
            EntityChange change = new EntityChange();
            change.AddPath(new Path((ColumnRef)ColumnRef.All));
            change.AddPath(new Path(new PathSegment[] { EntityKey.HeaderField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.SourceField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.SourceField, EstimateSet.StatusField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.SourceField, EstimateSet.InsurerField, PlanEntity.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.SourceField, EstimateSet.MonthValuesField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.SourceField, EstimateSet.SourceField, ValueSource.StatusField, PlanRequestStatus.CodeField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.UnitField, PlanEntity.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.PlanItemField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.PlanItemField, EstimateStatus.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.AmountField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.PlanItemField, EstimateStatus.ProfileField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.PlanItemField, EstimateStatus.UnitField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.UnitField, OrgUnit.IdField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.MonthValuesField, ColumnCatalog.ColumnsField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.EstimatesField, EstimateSet.ValuesField }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.EstimatesField, EstimateSet.InsurerField }));
            // The month columns are added to both month value children, so the month values of
            // rows and of estimates are loaded.
            EntityChange monthChange = change.GetChild(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.MonthValuesField }));
            EntityChange estimateMonthChange = change.GetChild(new Path(new PathSegment[] { EntityKey.SourceField, EstimateSet.MonthValuesField }));
            foreach (AttributeName column in ExpressionFactory.GetMonthColumnMap().Values)
            {
                monthChange.AddColumn((ColumnRef)column);
                estimateMonthChange.AddColumn((ColumnRef)column);
            }
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.MonthValuesField, ColumnRef.All }));
            change.AddPath(new Path(new PathSegment[] { EntityKey.RowsField, CandidateRecord.OperationField, ColumnRef.All }));
            change.Merge(ExpressionFactory.GetDefaultChange("FIES.PLAN_ITEM"));
            return change;
        }
    }
}

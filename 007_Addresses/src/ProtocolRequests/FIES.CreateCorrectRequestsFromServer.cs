/*
 * Builds a correction request for each entry of an accepted meeting protocol. Execute loads the
 * protocol, deletes the results produced from it earlier, and then handles each entry in turn. For
 * each entry it groups the entry's lookup keys, loads candidate plan items through
 * LoadRequestItems, and matches the items to the groups. It scales the items' amounts or month
 * values toward each key's target through CreateEstimates, then spreads record amounts over months
 * with DistributeByPeriods. The adjusted figures are copied into a new request, and the source
 * records get back the month values that were saved in PreviousValues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;
using VCLib.Tools;
using VCLib.SDProcessing;
using Estimation;
using Sorting;
using PriteTra.Expression;

namespace ProtocolRequests
{
    /// <summary>
    /// Process handler with one named process. All working state is local to Execute, so the
    /// instance keeps no data between runs.
    /// </summary>
    public sealed class CorrectRequestsProcess : ProcessBase
    {
        /// <summary>
        /// Takes the base list and appends two descriptors, each pairing the process name handled
        /// in Execute with one of the two protocol kinds that Execute reads.
        /// </summary>
        public override List<ProcessDescriptor> GetRequiredProcesses()
        {
            // The base list is extended in place and returned, so descriptors from the base class
            // come first.
            var e = base.GetRequiredProcesses();

            e.Add(new ProcessDescriptor("CreateCorrectRequestsFromServer", "FIES.MEETING_PROTOCOL_ON_MO"));
            e.Add(new ProcessDescriptor("CreateCorrectRequestsFromServer", "FIES.MEETING_PROTOCOL_ON_REQUEST"));

            return e;
        }

        /// <summary>
        /// Only the process name in the switch is handled. Any other name skips straight to the
        /// final status update, which reports 100 percent.
        /// </summary>
        public override void Execute(Process process, ProcessOutput processOutput)
        {
            switch (process.Name)
            {
                case "CreateCorrectRequestsFromServer":

                    // The process object must be a MeetingProtocol; the cast throws for anything
                    // else.
                    var newProt = (MeetingProtocol)process.Object;

                    // SetLoadPaths starts a fresh set holding only the id; each AddPath after it
                    // extends that set before the single Load call below.
                    newProt.SetLoadPaths(new EntityChange(ColumnRef.Id));
                    // Loads each earlier result together with its request, so the deletion step
                    // can remove both.
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { MeetingProtocol.ResultsField, RequestResult.RequestField }));
                    // The next four paths load, for the MO protocol kind, the entries' keys with
                    // their period codes and category ids and the entries' columns. The allocation
                    // loop reads all of these.
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_MO"), ProtocolOnMo.ProtocolField, ProtocolEntry.KeysField, ColumnRef.Id }));
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_MO"), ProtocolOnMo.ProtocolField, ProtocolEntry.KeysField, LookupKey.PeriodField, PeriodInfo.CodeField }));
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_MO"), ProtocolOnMo.ProtocolField, ProtocolEntry.KeysField, LookupKey.CategoryField, Category.IdField }));
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_MO"), ProtocolOnMo.ProtocolField, ProtocolEntry.ColumnsField, ColumnRef.Id }));
                    // The same key data is loaded for the REQUEST protocol kind. There the columns
                    // come from the request each entry points to, not from the entry itself.
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_REQUEST"), ProtocolOnRequest.ProtocolField, ProtocolEntry.KeysField, ColumnRef.Id }));
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_REQUEST"), ProtocolOnRequest.ProtocolField, ProtocolEntry.KeysField, LookupKey.PeriodField, PeriodInfo.CodeField }));
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_REQUEST"), ProtocolOnRequest.ProtocolField, ProtocolEntry.KeysField, LookupKey.CategoryField, Category.IdField }));
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_REQUEST"), ProtocolOnRequest.ProtocolField, RequestProtocolEntry.RequestField, PlanRequestBase.ColumnsField, ColumnRef.Id }));
                    // Loads each condition's expression so it can be parsed and evaluated against
                    // candidate records further down.
                    newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { MeetingProtocol.ConditionsField, ProtocolCondition.ExpressionField, ColumnRef.Id }));

                    // The resolve key paths serve twice: here they add load paths under the
                    // resolve field, and later they are evaluated on each lookup key to build its
                    // group key.
                    PathCollection resolvePaths = ExpressionFactory.BuildKeyPaths("FIES.MEETING_RESOLVE", false, KeyPathMode.Default);
                    foreach (PathSegment segment in (ExpressionList)resolvePaths)
                    {
                        newProt.GetLoadPaths().AddPath(new Path(new PathSegment[] { MeetingProtocol.ResolveField, segment }));
                    }
                    // All the paths above must be added before this call, since the later GetValue
                    // and Get calls read what it loads.
                    newProt.Load(false);

                    // conditionPaths gathers every field that any condition expression touches.
                    // requestPaths holds the same fields re-rooted under the records of an item.
                    var conditionPaths = new EntityChange();
                    var requestPaths = new EntityChange();
                    foreach (PlanEntity condition in newProt.GetConditions())
                    {
                        // PathCollector walks the parsed expression tree and adds each field
                        // reference it finds to conditionPaths.
                        PathCollector.CollectPaths((PathSegment)((ProtocolCondition)condition).GetCondition().GetParsed(), conditionPaths);
                    }
                    // Each condition path is prefixed with the records field, so that it resolves
                    // from a loaded item down to its CandidateRecords. Conditions are evaluated on
                    // those records.
                    var recordsPath = new Path((ColumnRef)EntityKey.RecordsField);
                    foreach (Path path in (ExpressionList)conditionPaths.GetPaths())
                    {
                        // These prefixed paths are merged into the item query in LoadRequestItems,
                        // so the fields the conditions need are loaded with the candidates.
                        requestPaths.AddPath(recordsPath.Add(true, new Path[] { path }));
                    }

                    // Results from an earlier run are removed before new ones are built, whether
                    // or not the protocol is accepted now. A protocol that is not accepted
                    // therefore ends with no results.
                    if (newProt.GetResults().Count > 0)
                    {
                        process.SetProcesStatus(0, "Удаление ранее сформированных заявок по данному протоколу...");
                        foreach (RequestResult oldResult in newProt.GetResults())
                        {
                            // Each old result and its request are deleted in a separate blank
                            // process, so every pair is run as its own batch of two delete
                            // commands.
                            var deleteProcess = new Process("BLANK_PROCESS");
                            deleteProcess.Add(DeleteCommand.Create(oldResult));
                            deleteProcess.Add(DeleteCommand.Create(oldResult.GetRequest()));
                            deleteProcess.Run();
                        }
                        // After the deletes have run, the protocol's own result list is cleared
                        // and the protocol saved, so it no longer refers to the removed results.
                        newProt.GetResults().DeleteAll();
                        newProt.Save();
                    }

                    // Requests are built only when the accepted flag is set and true; a null flag
                    // counts as not accepted.
                    if (!((EntityField)newProt.GetAccepted()).IsNull() && newProt.GetAccepted().GetBoolean())
                    {
                        // entryIndex is increased only for entries that have keys, so the progress
                        // value counts processed entries rather than all entries.
                        int entryIndex = 0;
                        // Entries are taken from the MO protocol kind; when that value is null,
                        // they come from the REQUEST protocol kind.
                        var entries = (EntityList)(newProt.GetValue(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_MO"), ProtocolOnMo.ProtocolField }))
                            ?? newProt.GetValue(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_REQUEST"), ProtocolOnRequest.ProtocolField })));
                        // Each processed entry moves progress by 100 divided by the entry count,
                        // rounded away from zero. For 3 entries that is 33.33, giving 33; for 8
                        // entries it is 12.5, giving 13. With no entries the step is 0.
                        int progressStep = entries.Count > 0 ? (int)Math.Round(100m / entries.Count, 0, MidpointRounding.AwayFromZero) : 0;
                        // planItemPaths give an item's key values; they are used to match items to
                        // groups and to copy the key onto each new item.
                        PathCollection planItemPaths = ExpressionFactory.BuildKeyPaths("FIES.PLAN_ITEM", false, KeyPathMode.Default);
                        // Plan items are sorted by sort key, so the estimate sets created and
                        // copied for them follow that order.
                        List<EntityRecord> planItems = ExpressionFactory.GetPlanItems().OrderBy(t => t.GetSortKey()).ToList();

                        // This value exists only for protocols of the REQUEST kind; for the MO
                        // kind it is null and ownerGuids stays null.
                        var requestEntries = (EntityList)newProt.GetValue(new Path(new PathSegment[] { new SDIdentity("FIES.MEETING_PROTOCOL_ON_REQUEST"), ProtocolOnRequest.ProtocolField }));
                        Guid[] ownerGuids = null;
                        if (requestEntries != null)
                        {
                            // Grouping by the owner GUID of each entry's request and keeping only
                            // the group keys yields each distinct owner once. The array then
                            // limits which items LoadRequestItems fetches.
                            ownerGuids = requestEntries.Cast<RequestProtocolEntry>()
                                .GroupBy(t => ((PlanRequestBase)t.GetRequest()).GetOwnerId().GetGuid(), t => ((PlanRequestBase)t.GetRequest()).GetOwnerId().GetGuid())
                                .Select(g => g.Key)
                                .ToArray();
                        }

                        foreach (PlanEntity entry in entries)
                        {
                            EntityList keys = null;
                            PlanColumns columns = null;
                            // An entry is either a ProtocolEntry with its own columns and keys, or
                            // a RequestProtocolEntry whose columns come from the request it refers
                            // to.
                            var moEntry = entry as ProtocolEntry;
                            if (moEntry != null)
                            {
                                columns = moEntry.GetColumns();
                                keys = moEntry.GetKeys();
                            }
                            else
                            {
                                // The cast through object means any entry that is not a
                                // ProtocolEntry is treated as a RequestProtocolEntry; another type
                                // would throw here.
                                var requestEntry = (RequestProtocolEntry)(object)entry;
                                columns = ((PlanRequestBase)requestEntry.GetRequest()).GetColumns();
                                keys = requestEntry.GetKeys();
                            }

                            // The status shows organization and period text from the columns, at
                            // the progress value reached so far.
                            process.SetProcesStatus(entryIndex * progressStep, string.Format("Формирование заявки по МО ({0} - {1})", columns.GetOrganization().GetText(), columns.GetPeriod().GetText()));

                            // An entry without keys produces no request, and the progress index
                            // does not advance for it.
                            if (keys.Count > 0)
                            {
                                // Each group maps a normalized resolve key to two lists: the
                                // lookup keys that share that key along with their flags, and the
                                // open items that match the key.
                                var groups = new Dictionary<GroupKey, Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>>();
                                // One clock reading supplies both the document date, cut to the
                                // day, and the created timestamp, so the two agree.
                                DateTime now = SessionContext.GetNow();

                                // The result links back to the protocol and owns a new correction
                                // request. Kind, title, dates, status and state are fixed before
                                // any items are added.
                                var result = (RequestResult)PlanEntity.Create("FIES.PROTOCOL_REQUEST_RESULT", true);
                                result.SetProtocol((MeetingProtocol)newProt.GetReference(null));
                                result.SetRequest((PlanItem)(CorrectionRequest)result.GetChildFactory().Create("FIES.PLAN_REQUEST_CORRECT", true));
                                ((CorrectionRequest)result.GetRequest()).GetKind().SetInt(1);
                                // The title is formatted with the protocol number and the protocol
                                // date as dd.MM.yyyy.
                                result.GetRequest().GetTitle().SetText(string.Format("Корректирующая заявка по результатам протокола №{0} от {1:dd.MM.yyyy}", newProt.GetNumber().GetText(), newProt.GetDate().GetDateTime()));
                                result.GetRequest().GetDocumentDate().SetDateTime(now.Date);
                                result.GetRequest().GetCreated().SetDateTime(now);
                                result.GetRequest().GetStatus().SetInt(5);
                                result.GetRequest().GetState().SetInt(5);
                                ((PlanRequestBase)result.GetRequest()).SetSession(newProt.GetSession().GetReference(null) as DataSession);
                                ((PlanRequestBase)result.GetRequest()).SetColumns((PlanColumns)columns.GetReference(null));

                                foreach (PlanEntity keyEntity in keys)
                                {
                                    var key = (LookupKey)keyEntity;
                                    // Keys whose resolve values normalize to the same array share
                                    // one group. Wildcards normalization produces null slots, and
                                    // the matching loop below treats those as matching anything.
                                    var groupKey = new GroupKey(ExpressionFactory.NormalizeKey((object[])((Lexem)resolvePaths).Evaluate(key, null), KeyNormalization.Wildcards));
                                    Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>> group;
                                    if (!groups.TryGetValue(groupKey, out group))
                                    {
                                        group = new Tuple<List<Tuple<LookupKey, int>>, List<EntityKey>>(new List<Tuple<LookupKey, int>>(), new List<EntityKey>());
                                        groups.Add(groupKey, group);
                                    }
                                    // Bit 1 marks a key with no period and bit 4 a key with one.
                                    // Bit 2 marks a key with a group but no plan item, and bit 8
                                    // marks any other key. For example, a key with a period and a
                                    // plan item gets 4 | 8 = 12; a key with no period and only a
                                    // group gets 1 | 2 = 3.
                                    int flags = (key.GetPeriod() == null ? 1 : 4) | (key.GetGroup() != null && key.GetPlanItem() == null ? 2 : 8);
                                    group.Item1.Add(new Tuple<LookupKey, int>(key, flags));
                                }

                                // The protocol date and the owner filter decide which items are
                                // loaded. The records paths collected from the conditions are
                                // loaded with them.
                                IEnumerable<Tuple<EntityKey, bool>> requestItems = LoadRequestItems(newProt.GetSession(), columns, newProt.GetDate().GetDateTime(), ownerGuids, requestPaths);
                                // openItems are the loaded items whose flag is false. The filter
                                // runs again on each enumeration, but it returns the same
                                // EntityKey objects from the loaded collection, so SetSelected
                                // made in one pass is seen in the next.
                                IEnumerable<EntityKey> openItems = requestItems.Where(t => !t.Item2).Select(t => t.Item1);

                                foreach (EntityKey item in openItems)
                                {
                                    // The item key is built from the plan item paths with the same
                                    // Wildcards normalization as the group keys, so the two arrays
                                    // are compared position by position.
                                    object[] itemKey = ExpressionFactory.NormalizeKey((object[])((Lexem)planItemPaths).Evaluate(item, null), KeyNormalization.Wildcards);
                                    foreach (var group in groups)
                                    {
                                        int index = 0;
                                        bool matches = true;
                                        // A null value in the group key acts as a wildcard; any
                                        // other value must equal the item key at the same
                                        // position. For example, group values [A, null] match item
                                        // keys [A, B] and [A, C], but not [D, B].
                                        foreach (object value in (List<object>)group.Key.GetValues())
                                        {
                                            if (value != null && !value.Equals(itemKey[index]))
                                            {
                                                matches = false;
                                                break;
                                            }
                                            index++;
                                        }
                                        if (matches)
                                        {
                                            // An item is added to every group it matches, so one
                                            // item can receive allocations from several groups.
                                            group.Value.Item2.Add(item);
                                        }
                                    }
                                }

                                // Groups are processed from the fewest matched items to the most.
                                foreach (var group in groups.OrderBy(g => g.Value.Item2.Count))
                                {
                                    List<EntityKey> groupItems = group.Value.Item2;
                                    // The group's keys are sorted with DescendingTupleComparer,
                                    // which fixes the order in which their allocations run on the
                                    // shared items.
                                    group.Value.Item1.Sort((IComparer<Tuple<LookupKey, int>>)DescendingTupleComparer<LookupKey>.GetInstance());

                                    foreach (Tuple<LookupKey, int> allocation in group.Value.Item1)
                                    {
                                        LookupKey allocationKey = allocation.Item1;
                                        // byPeriod is true when bit 1 is clear, meaning the key
                                        // has a period. Its period code then names the single
                                        // month to adjust; otherwise the annual amount is
                                        // adjusted.
                                        bool byPeriod = (allocation.Item2 & 1) != 1;
                                        string monthKey = byPeriod ? allocationKey.GetPeriod().GetCode().GetText() : null;
                                        var selected = new List<EstimateWrapper>();
                                        var all = new List<EstimateWrapper>();

                                        // Writes a value to the chosen month or to the annual
                                        // amount. In month mode, an estimate without month values
                                        // is left unchanged.
                                        Action<EstimateWrapper, decimal> storeValue = (estimate, value) =>
                                        {
                                            if (!byPeriod || estimate.GetMonthValues() != null)
                                            {
                                                if (byPeriod)
                                                    estimate.GetMonthValues()[monthKey] = value;
                                                else
                                                    estimate.SetAmount(value);
                                            }
                                        };

                                        foreach (EntityKey item in groupItems)
                                        {
                                            IEnumerable<CandidateRecord> records;
                                            // Bit 8 selects records by exact plan item. Otherwise
                                            // records are selected by the group of their plan
                                            // item, so a key holding only a group reaches every
                                            // plan item in that group.
                                            if ((allocation.Item2 & 8) == 8)
                                            {
                                                // records is a deferred query; each Count and
                                                // foreach below runs the filter again over the
                                                // item's records.
                                                records = item.GetRecords().OfType<CandidateRecord>()
                                                    .Where(r => PlanEntity.AreEqual(r.GetPlanItem(), allocationKey.GetPlanItem()));
                                            }
                                            else
                                            {
                                                records = item.GetRecords().OfType<CandidateRecord>()
                                                    .Where(r => PlanEntity.AreEqual(r.GetPlanItem().GetGroup(), allocationKey.GetGroup()));
                                            }

                                            foreach (CandidateRecord record in records)
                                            {
                                                // Every condition is tested against every selected
                                                // record. Any condition that evaluates true marks
                                                // the record as matched and locks all periods in its
                                                // month values.
                                                foreach (PlanEntity condition in newProt.GetConditions())
                                                {
                                                    if ((bool)((ProtocolCondition)condition).GetCondition().GetParsed().Evaluate(record, null))
                                                    {
                                                        record.IsMatched = true;
                                                        if (record.GetMonthValues() != null)
                                                        {
                                                            foreach (KeyValuePair<string, PeriodInfo> period in ExpressionFactory.GetPeriods())
                                                            {
                                                                record.GetMonthValues().LockedPeriods[period.Key] = true;
                                                            }
                                                        }
                                                    }
                                                }

                                                // For an annual allocation, each record is given an
                                                // estimate set for every plan item, matched by
                                                // display name ignoring case. The month values of
                                                // existing sets are saved before they are changed.
                                                if (!byPeriod)
                                                {
                                                    foreach (EntityRecord planItem in planItems)
                                                    {
                                                        EstimateSet estimate = record.GetEstimates().OfType<EstimateSet>()
                                                            .FirstOrDefault(t => string.Compare(t.GetItem().GetDisplayName(), planItem.GetDisplayName(), true) == 0);
                                                        bool isNew = estimate == null;
                                                        if (isNew)
                                                        {
                                                            // A missing estimate set is created with empty month
                                                            // values and recorded in AddedEstimates. The copying
                                                            // step looks there for sources and the clean-up step
                                                            // empties it.
                                                            estimate = (EstimateSet)PlanEntity.Create("FIES.PLAN_VALUE_SMO", true);
                                                            estimate.SetRecord((CandidateRecord)record.GetReference(null));
                                                            estimate.SetMonthValues((EstimateMonthValues)estimate.GetChildFactory().Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true));
                                                            estimate.SetItem(planItem.GetReference(null) as EntityRecord);
                                                            record.AddedEstimates.Add(estimate);
                                                        }
                                                        foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                                                        {
                                                            if (isNew)
                                                            {
                                                                // New sets start every month at zero, so they have
                                                                // no values to save.
                                                                estimate.GetMonthValues().SetColumnValue((ColumnRef)month, decimal.Zero);
                                                            }
                                                            else
                                                            {
                                                                // Existing month values are kept in PreviousValues;
                                                                // the copying step restores them to this source set
                                                                // after passing the adjusted values to the new
                                                                // request.
                                                                estimate.GetMonthValues().PreviousValues[(ColumnRef)month] = (decimal)estimate.GetMonthValues().GetColumnValue((ColumnRef)month);
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            if (records.Count() > 0)
                                            {
                                                // A key with a category narrows the records to those
                                                // whose category id equals the key's category GUID;
                                                // records with no category are dropped.
                                                if (allocationKey.GetCategory() != null)
                                                {
                                                    records = records.Where(r =>
                                                    {
                                                        object category = r.GetValue(new Path(new PathSegment[] { CandidateRecord.CategoryField, Category.IdField }));
                                                        return category != null && category.Equals(allocationKey.GetCategory().GetId().GetGuid());
                                                    });
                                                }
                                                // An item is marked selected only when some record
                                                // survives the category filter, and only selected
                                                // items are copied into the request.
                                                if (records.Count() > 0)
                                                {
                                                    item.SetSelected(true);
                                                }
                                                // Estimates are built from the filtered records in
                                                // the protocol's mode. Unlocked ones are the values
                                                // that may change; all of them, locked ones
                                                // included, count toward the target.
                                                IEnumerable<EstimateWrapper> estimates = CreateEstimates(records, allocationKey, newProt.GetMode().GetInt());
                                                selected.AddRange(estimates.Where(t => !t.IsLocked));
                                                all.AddRange(estimates);
                                            }
                                        }

                                        // When nothing can be changed, the key's target is skipped
                                        // and nothing is locked for it.
                                        if (selected.Count != 0)
                                        {
                                            decimal currentTotal = 0;
                                            // The key's amount is the total that all estimates for
                                            // this month, or for the year, should reach.
                                            decimal target = allocationKey.GetAmount().GetDecimal();
                                            if (byPeriod)
                                            {
                                                // Only selected estimates with month values whose
                                                // month is not locked add to the current total for
                                                // the month.
                                                currentTotal = selected.Sum(t => t.GetMonthValues() != null && (t.LockedMonths == null || !t.LockedMonths.ContainsKey(monthKey)) ? t.GetMonthValues()[monthKey] : decimal.Zero);
                                                // When the month holds nothing yet but the target is
                                                // non-zero, each selected estimate's annual amount
                                                // is copied into its unlocked month. This gives the
                                                // scaling below a base to work from.
                                                if (currentTotal == 0 && target != 0)
                                                {
                                                    foreach (EstimateWrapper estimate in selected)
                                                    {
                                                        if (estimate.GetMonthValues() != null && (estimate.LockedMonths == null || !estimate.LockedMonths.ContainsKey(monthKey)))
                                                        {
                                                            currentTotal += estimate.GetAmount();
                                                            estimate.GetMonthValues()[monthKey] = estimate.GetAmount();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // In annual mode, if every selected amount is zero
                                                // but the target is not, each amount is set to 1.
                                                // This gives the scaling step a base. For example, 4
                                                // estimates start at 1 each, for a total of 4.
                                                currentTotal = selected.Sum(t => t.GetAmount());
                                                if (currentTotal == 0 && target != 0)
                                                {
                                                    foreach (EstimateWrapper estimate in selected)
                                                    {
                                                        currentTotal++;
                                                        estimate.SetAmount(decimal.One);
                                                    }
                                                }
                                            }

                                            // fixedTotal is the part of the sum held by estimates
                                            // that are not being changed. remaining is what the
                                            // changeable ones must add up to. For example, with
                                            // all estimates summing to 120 and the selected ones
                                            // to 100, fixedTotal is 20; a target of 220 leaves
                                            // 200.
                                            decimal fixedTotal = all.Sum(t => byPeriod ? (t.GetMonthValues() == null ? decimal.Zero : t.GetMonthValues()[monthKey]) : t.GetAmount()) - currentTotal;
                                            decimal remaining = target - fixedTotal;
                                            // When the changeable total already equals what is
                                            // needed, the values are left as they are, but the
                                            // locking below still runs.
                                            if (currentTotal != remaining)
                                            {
                                                bool fromZero = currentTotal == 0;
                                                decimal distributed = 0;
                                                // Starting from zero, each estimate is offered an
                                                // equal whole share, floor(remaining / count).
                                                // Otherwise each positive value is multiplied by
                                                // remaining / currentTotal. For example, 30 and 70
                                                // with 200 needed give a factor of 2, so 60 and 140.
                                                decimal factor = fromZero ? Math.Floor(remaining / selected.Count) : remaining / currentTotal;
                                                decimal roundingDelta = 0;
                                                foreach (EstimateWrapper estimate in selected)
                                                {
                                                    if (!byPeriod || (estimate.GetMonthValues() != null && !estimate.LockedMonths.ContainsKey(monthKey)))
                                                    {
                                                        decimal value = byPeriod ? estimate.GetMonthValues()[monthKey] : estimate.GetAmount();
                                                        // When scaling, zero values stay zero because
                                                        // multiplying cannot move them.
                                                        if (fromZero || value > 0)
                                                        {
                                                            // The value before the change is kept in
                                                            // PreviousAmount on the wrapper.
                                                            estimate.PreviousAmount = value;
                                                            if (fromZero)
                                                            {
                                                                // A share that floors to 0 becomes 1. A share that
                                                                // would push the running total past remaining is
                                                                // skipped. For example, 3 to split among 5 estimates
                                                                // gives 1 each to the first three, and the last two
                                                                // are left out.
                                                                value = factor == 0 ? decimal.One : factor;
                                                                if (distributed + value > remaining)
                                                                    continue;
                                                                distributed += value;
                                                            }
                                                            else
                                                            {
                                                                value *= factor;
                                                            }
                                                            storeValue(estimate, value);

                                                            // When the plan item's precision evaluates to a
                                                            // non-negative int, each value is rounded and the
                                                            // rounding error carries forward.
                                                            if (estimate.GetPlanItem().GetPrecision() != null)
                                                            {
                                                                object precision = estimate.GetPlanItem().GetPrecision().Evaluate(estimate, null);
                                                                if (precision is int && (int)precision >= 0)
                                                                {
                                                                    // The amount lost to rounding builds up in
                                                                    // roundingDelta. Once it rounds to a whole step,
                                                                    // that step is added to the current value. For
                                                                    // example, at precision 0, three values of 10.4
                                                                    // become 10, 11 and 10, a total of 31 against 31.2.
                                                                    decimal rounded = Math.Round(value, (int)precision, MidpointRounding.AwayFromZero);
                                                                    roundingDelta += value - rounded;
                                                                    value = rounded;
                                                                    storeValue(estimate, rounded);

                                                                    decimal carry = Math.Round(roundingDelta, (int)precision, MidpointRounding.AwayFromZero);
                                                                    // A negative carry is not applied to a value that
                                                                    // rounded to zero, so the carry cannot make that
                                                                    // value negative.
                                                                    if (carry != 0 && (value != 0 || carry >= 0))
                                                                    {
                                                                        roundingDelta -= carry;
                                                                        value += carry;
                                                                        storeValue(estimate, value);
                                                                    }
                                                                }
                                                            }

                                                            // After a month changes, the annual amount of an
                                                            // unlocked estimate is reset to the sum of its
                                                            // months, so the two stay consistent.
                                                            if (byPeriod && !estimate.IsLocked && estimate.GetMonthValues() != null)
                                                            {
                                                                estimate.SetAmount(estimate.GetMonthTotal());
                                                            }
                                                        }
                                                        else if (!byPeriod)
                                                        {
                                                            foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                                                            {
                                                                if (estimate.GetMonthValues() != null)
                                                                {
                                                                    estimate.PreviousMonthValues[(ColumnRef)month] = estimate.GetMonthValues()[month.GetName()];
                                                                    estimate.GetMonthValues()[month.GetName()] = decimal.Zero;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                            // An annual allocation locks each selected estimate
                                            // and all of its months. A monthly allocation locks
                                            // only that month on estimates that have month values.
                                            if (!byPeriod)
                                            {
                                                foreach (EstimateWrapper estimate in selected)
                                                {
                                                    estimate.IsLocked = true;
                                                    if (estimate.GetMonthValues() != null)
                                                    {
                                                        foreach (KeyValuePair<string, PeriodInfo> period in ExpressionFactory.GetPeriods())
                                                        {
                                                            estimate.LockedMonths[period.Key] = true;
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                foreach (EstimateWrapper estimate in selected)
                                                {
                                                    if (estimate.GetMonthValues() != null)
                                                    {
                                                        estimate.LockedMonths[monthKey] = true;
                                                    }
                                                }
                                            }

                                            // Apply is called only once the values and locks are
                                            // set for the key.
                                            foreach (EstimateWrapper estimate in selected)
                                            {
                                                estimate.Apply();
                                            }
                                        }
                                    }
                                }

                                // For each selected item, the record totals are rebuilt, spread
                                // over months, and copied into the request.
                                foreach (EntityKey item in openItems)
                                {
                                    if (item.GetSelected())
                                    {
                                        foreach (CandidateRecord record in item.GetRecords())
                                        {
                                            // In mode 1, the changes were made on estimate sets.
                                            // The record's amount and each month are therefore
                                            // rebuilt as sums over its sets, with a null amount or
                                            // missing month counting as zero.
                                            if (newProt.GetMode().GetInt() == 1)
                                            {
                                                record.GetAmount().SetDecimal(record.GetEstimates().OfType<EstimateSet>()
                                                    .Sum(t => !((EntityField)t.GetAmount()).IsNull() ? t.GetAmount().GetDecimal() : decimal.Zero));
                                                foreach (AttributeName month in ColumnCatalog.GetMonthAttributes())
                                                {
                                                    record.GetMonthValues().SetColumnValue((ColumnRef)month, record.GetEstimates().OfType<EstimateSet>()
                                                        .Sum(t => (t.GetMonthValues()?.GetColumnValue((ColumnRef)month) as decimal?).GetValueOrDefault()));
                                                }
                                            }
                                            // The rebuilt amount is spread over the record's
                                            // months, and the estimate sets are rescaled to fit
                                            // each month.
                                            DistributeByPeriods(record, planItems);
                                        }

                                        // The copy is marked as a correction and named after the
                                        // columns. Its plan item paths are copied from the source
                                        // item after the records.
                                        var newItem = ((PlanRequestBase)result.GetRequest()).GetItems().AddNew() as EntityKey;
                                        newItem.GetKind().SetInt(2);
                                        newItem.GetCorrection().SetBoolean(true);
                                        newItem.GetName().SetText(columns.GetDisplayName());

                                        foreach (CandidateRecord record in item.GetRecords())
                                        {
                                            var newRecord = newItem.GetRecords().AddNew() as CandidateRecord;
                                            newRecord.SetPlanItem(record.GetPlanItem().GetReference(null) as EstimateStatus);
                                            newRecord.GetState().SetInt(2);
                                            // The new record receives the computed amount.
                                            newRecord.GetAmount().SetDecimal(record.GetAmount().GetDecimal());
                                            // When CorrectedAmount is above -1, the source
                                            // record's amount is set to it and marked as not
                                            // modified.
                                            if (record.CorrectedAmount > decimal.MinusOne)
                                            {
                                                record.GetAmount().SetDecimal(record.CorrectedAmount);
                                                ((EntityField)record.GetAmount()).SetModified(false);
                                            }

                                            // Month values are copied only for plan items whose
                                            // use-months flag is set and true.
                                            if (!((EntityField)record.GetPlanItem().GetUseMonths()).IsNull() && record.GetPlanItem().GetUseMonths().GetBoolean())
                                            {
                                                newRecord.SetMonthValues((MonthValues)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                                foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                                                {
                                                    // Each month goes to the new record first, 0 if the
                                                    // source has no month values. Any value saved in
                                                    // PreviousValues is then written back to the source
                                                    // and its field marked as not modified.
                                                    newRecord.GetMonthValues().SetColumnValue((ColumnRef)month, record.GetMonthValues() == null ? (object)0 : record.GetMonthValues().GetColumnValue((ColumnRef)month));
                                                    decimal previous;
                                                    if (record.GetMonthValues() != null && record.GetMonthValues().PreviousValues.TryGetValue((ColumnRef)month, out previous))
                                                    {
                                                        record.GetMonthValues().SetColumnValue((ColumnRef)month, previous);
                                                        (((Lexem)month).Evaluate(record.GetMonthValues(), null) as ValueField).SetModified(false);
                                                    }

                                                    // For every plan item, the source set is looked up
                                                    // among the record's sets and AddedEstimates, and
                                                    // the target set by display name. A missing target
                                                    // is created with the source amount, or zero if
                                                    // there is no source or its amount is null.
                                                    foreach (EntityRecord planItem in planItems)
                                                    {
                                                        EstimateSet source = record.GetEstimates().OfType<EstimateSet>().Union(record.AddedEstimates)
                                                            .FirstOrDefault(t => string.Compare(t.GetItem().GetDisplayName(), planItem.GetDisplayName(), true) == 0);
                                                        EstimateSet target = newRecord.GetEstimates().OfType<EstimateSet>()
                                                            .FirstOrDefault(t => string.Compare(t.GetItem().GetDisplayName(), planItem.GetDisplayName(), true) == 0);
                                                        if (target == null)
                                                        {
                                                            target = newRecord.GetEstimates().AddNew() as EstimateSet;
                                                            target.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as EstimateMonthValues);
                                                            target.SetItem(planItem.GetReference(null) as EntityRecord);
                                                            target.SetStatus((ValueStatus)null);
                                                            target.GetAmount().SetDecimal(source == null || ((EntityField)source.GetAmount()).IsNull() ? decimal.Zero : source.GetAmount().GetDecimal());
                                                        }
                                                        // The target's month takes the source's month value,
                                                        // or 0 when there is no source or its amount is
                                                        // null. The source month is then restored from
                                                        // PreviousValues if one was saved.
                                                        target.GetMonthValues().SetColumnValue((ColumnRef)month, source == null || ((EntityField)source.GetAmount()).IsNull() ? (object)0 : source.GetMonthValues().GetColumnValue((ColumnRef)month));
                                                        decimal previousValue;
                                                        if (source != null && source.GetMonthValues().PreviousValues.TryGetValue((ColumnRef)month, out previousValue))
                                                        {
                                                            source.GetMonthValues().SetColumnValue((ColumnRef)month, previousValue);
                                                        }
                                                        if (source != null)
                                                        {
                                                            (((Lexem)month).Evaluate(source.GetMonthValues(), null) as ValueField).SetModified(false);
                                                        }
                                                    }
                                                }
                                            }

                                            // Clean-up runs for every record of the item, whatever
                                            // its use-months flag. It clears AddedEstimates, the
                                            // saved month values of each set, and the equalized
                                            // flag that DistributeByPeriods may have set.
                                            record.AddedEstimates.Clear();
                                            foreach (PlanEntity estimate in record.GetEstimates())
                                            {
                                                ((EstimateSet)estimate).GetMonthValues().PreviousValues.Clear();
                                            }
                                            if (record.GetMonthValues() != null)
                                            {
                                                record.GetMonthValues().IsEqualized = false;
                                            }
                                        }

                                        // Copying every plan item path value gives the new item
                                        // the same key as the loaded item.
                                        foreach (Path path in (ExpressionList)planItemPaths)
                                        {
                                            newItem.SetValue(path, item.GetValue(path));
                                        }
                                        ((PlanRequestBase)result.GetRequest()).GetItems().Add(newItem);
                                    }
                                }

                                // Items whose flag is true are copied into the request unchanged.
                                // Their kind, state, amount, months and estimate sets are taken as
                                // they are, and no allocation runs on them.
                                if (requestItems != null)
                                {
                                    foreach (EntityKey item in requestItems.Where(t => t.Item2).Select(t => t.Item1))
                                    {
                                        var newItem = ((PlanRequestBase)result.GetRequest()).GetItems().AddNew() as EntityKey;
                                        newItem.GetKind().SetInt(item.GetKind().GetInt());
                                        foreach (CandidateRecord record in item.GetRecords())
                                        {
                                            var newRecord = newItem.GetRecords().AddNew() as CandidateRecord;
                                            newRecord.SetPlanItem(record.GetPlanItem().GetReference(null) as EstimateStatus);
                                            newRecord.GetState().SetInt(record.GetState().GetInt());
                                            newRecord.GetAmount().SetDecimal(record.GetAmount().GetDecimal());
                                            if (!((EntityField)record.GetPlanItem().GetUseMonths()).IsNull() && record.GetPlanItem().GetUseMonths().GetBoolean())
                                            {
                                                newRecord.SetMonthValues((MonthValues)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                                foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                                                {
                                                    // A record without month values passes null for each
                                                    // month through the null-conditional call.
                                                    newRecord.GetMonthValues().SetColumnValue((ColumnRef)month, record.GetMonthValues()?.GetColumnValue((ColumnRef)month));
                                                    foreach (EntityRecord planItem in planItems)
                                                    {
                                                        EstimateSet source = record.GetEstimates().OfType<EstimateSet>().Union(record.AddedEstimates)
                                                            .FirstOrDefault(t => string.Compare(t.GetItem().GetDisplayName(), planItem.GetDisplayName(), true) == 0);
                                                        // Here a target set is made only for plan items the
                                                        // source record actually has a set for.
                                                        if (source != null)
                                                        {
                                                            EstimateSet target = newRecord.GetEstimates().OfType<EstimateSet>()
                                                                .FirstOrDefault(t => string.Compare(t.GetItem().GetDisplayName(), planItem.GetDisplayName(), true) == 0);
                                                            if (target == null)
                                                            {
                                                                target = newRecord.GetEstimates().AddNew() as EstimateSet;
                                                                target.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as EstimateMonthValues);
                                                                target.SetItem(planItem.GetReference(null) as EntityRecord);
                                                                target.SetStatus((ValueStatus)null);
                                                                target.GetAmount().SetDecimal(source.GetAmount().GetDecimal());
                                                            }
                                                            target.GetMonthValues().SetColumnValue((ColumnRef)month, source.GetMonthValues().GetColumnValue((ColumnRef)month));
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        foreach (Path path in (ExpressionList)planItemPaths)
                                        {
                                            newItem.SetValue(path, item.GetValue(path));
                                        }
                                        ((PlanRequestBase)result.GetRequest()).GetItems().Add(newItem);
                                    }
                                }

                                // Saving happens only for entries with keys. The index moves on
                                // after the save, so the next entry reports a higher progress
                                // value.
                                process.SetProcesStatus(entryIndex * progressStep, string.Format("Сохранение заявки по МО ({0} - {1})", columns.GetOrganization().GetText(), columns.GetPeriod().GetText()));
                                EntitySaver.Save(result);
                                entryIndex++;
                            }
                        }
                    }
                    break;
            }

            // Reached after the switch, so this status is set for any process name, including
            // names the switch does not handle.
            process.SetProcesStatus(100, "Все заявки успешно сформированы!");
        }

        /// <summary>
        /// In mode 0, each record is wrapped as a whole. In mode 1, each estimate set of the
        /// records is wrapped, limited to the key's item when the key has one, compared by primary
        /// key. Any other mode returns an empty list, so the caller finds nothing to change.
        /// </summary>
        private IEnumerable<EstimateWrapper> CreateEstimates(IEnumerable<CandidateRecord> records, LookupKey key, int mode)
        {
            var estimates = new List<EstimateWrapper>();
            if (mode == 0)
            {
                estimates.AddRange(records.Select(r => new EstimateWrapper(r)));
            }
            else if (mode == 1)
            {
                estimates.AddRange(records
                    .SelectMany(r => r.GetEstimates().OfType<EstimateSet>())
                    .Where(t => key.GetItem() == null || Equals(t.GetItem().PrimaryKey, key.GetItem().PrimaryKey))
                    .Select(t => new EstimateWrapper(t)));
            }
            return estimates;
        }

        /// <summary>
        /// Spreads a record's amount over its unlocked months in proportion to their current
        /// values. It then rescales the record's estimate sets month by month to add up to each
        /// month, and sets each set's amount to its month total. Any exception is rethrown wrapped
        /// with a message.
        /// </summary>
        private void DistributeByPeriods(CandidateRecord record, List<EntityRecord> planItems)
        {
            try
            {
                // A record without month values is left unchanged.
                if (record.GetMonthValues() == null)
                    return;

                // Rounding applies only when the plan item's precision evaluates to a non-negative
                // int. The same precision is used for both the month pass and the estimate pass.
                bool round = false;
                int precision = 0;
                if (record.GetPlanItem().GetPrecision() != null)
                {
                    object precisionValue = record.GetPlanItem().GetPrecision().Evaluate(record, null);
                    if (precisionValue is int && (int)precisionValue >= 0)
                    {
                        round = true;
                        precision = (int)precisionValue;
                    }
                }

                // total sums all months. unlockedTotal sums only the months that are not in
                // LockedPeriods; the difference is the locked part.
                decimal total = 0;
                decimal unlockedTotal = 0;
                foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                {
                    decimal monthValue = (decimal)record.GetMonthValues().GetColumnValue((ColumnRef)month);
                    total += monthValue;
                    if (!record.GetMonthValues().LockedPeriods.ContainsKey(month.GetName()))
                        unlockedTotal += monthValue;
                }

                // With nothing in the months, a zero amount zeroes every month. Otherwise every
                // unlocked month gets 1 and is flagged as equalized, so the amount is spread evenly.
                // Example: 120 over 12 months of 1 gives 10 each.
                if (total <= 0)
                {
                    if (record.GetAmount().GetDecimal() == 0)
                    {
                        foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                            record.GetMonthValues().SetColumnValue((ColumnRef)month, decimal.Zero);
                    }
                    else
                    {
                        // total becomes the locked sum plus one for each unlocked month that was
                        // set to 1.
                        total -= unlockedTotal;
                        unlockedTotal = 0;
                        foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                            if (!record.GetMonthValues().LockedPeriods.ContainsKey(month.GetName()))
                            {
                                record.GetMonthValues().SetColumnValue((ColumnRef)month, decimal.One);
                                unlockedTotal++;
                            }
                        record.GetMonthValues().IsEqualized = true;
                        total += unlockedTotal;
                    }
                }

                // For example, an amount of 120 with locked months summing to 20 and unlocked
                // months summing to 50 gives remaining 100 and a factor of 2. Each unlocked month
                // doubles.
                decimal lockedTotal = total - unlockedTotal;
                decimal remaining = record.GetAmount().GetDecimal() - lockedTotal;
                // With no unlocked weight there is nothing to scale, and the guard avoids dividing
                // by zero.
                if (unlockedTotal != remaining && unlockedTotal != 0)
                {
                    decimal factor = remaining / unlockedTotal;
                    decimal roundingDelta = 0;
                    foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                    {
                        if (!record.GetMonthValues().LockedPeriods.ContainsKey(month.GetName()))
                        {
                            decimal monthValue = (decimal)record.GetMonthValues().GetColumnValue((ColumnRef)month);
                            // Zero months stay zero. Each changed month's old value is saved in
                            // PreviousValues, or zero if the months were equalized, and the
                            // copying step writes it back to the source record.
                            if (monthValue > 0)
                            {
                                record.GetMonthValues().PreviousValues[(ColumnRef)month] = record.GetMonthValues().IsEqualized ? decimal.Zero : monthValue;
                                monthValue *= factor;
                                if (round)
                                {
                                    // The same carry rule as in Execute keeps the sum of rounded
                                    // months close to remaining. A negative carry is not added to
                                    // a month that rounded to zero.
                                    decimal rounded = Math.Round(monthValue, precision, MidpointRounding.AwayFromZero);
                                    roundingDelta += monthValue - rounded;
                                    monthValue = rounded;
                                    decimal carry = Math.Round(roundingDelta, precision, MidpointRounding.AwayFromZero);
                                    if (carry != 0 && (monthValue != 0 || carry >= 0))
                                    {
                                        roundingDelta -= carry;
                                        monthValue += carry;
                                    }
                                }
                                record.GetMonthValues().SetColumnValue((ColumnRef)month, monthValue);
                            }
                        }
                    }
                }

                foreach (AttributeName month in ExpressionFactory.GetMonthColumns())
                {
                    if (record.GetMonthValues() != null)
                    {
                        decimal monthValue = (decimal)record.GetMonthValues().GetColumnValue((ColumnRef)month);
                        // Per month, the estimate sets are scaled so that together they equal the
                        // record's month. Sets whose month is zero stay zero, and a month where
                        // all sets are zero is skipped.
                        decimal estimatesTotal = record.GetEstimates().OfType<EstimateSet>().Sum(t => (decimal)t.GetMonthValues().GetColumnValue((ColumnRef)month));
                        if (estimatesTotal > 0 && estimatesTotal != monthValue)
                        {
                            // For example, if the record's month is 30 and two sets hold 10 and 5,
                            // the factor is 2, giving 20 and 10.
                            decimal factor = monthValue / estimatesTotal;
                            decimal roundingDelta = 0;
                            foreach (EstimateSet estimate in record.GetEstimates().OfType<EstimateSet>())
                            {
                                decimal value = (decimal)estimate.GetMonthValues().GetColumnValue((ColumnRef)month);
                                if (value > 0)
                                {
                                    value *= factor;
                                    if (round)
                                    {
                                        decimal rounded = Math.Round(value, precision, MidpointRounding.AwayFromZero);
                                        roundingDelta += value - rounded;
                                        value = rounded;
                                        decimal carry = Math.Round(roundingDelta, precision, MidpointRounding.AwayFromZero);
                                        if (carry != 0 && (value != 0 || carry >= 0))
                                        {
                                            roundingDelta -= carry;
                                            value += carry;
                                        }
                                    }
                                    estimate.GetMonthValues().SetColumnValue((ColumnRef)month, value);
                                }
                            }
                        }
                    }
                }

                // Each set's amount is reset to the total of its months once every month has been
                // rescaled.
                foreach (EstimateSet estimate in record.GetEstimates().OfType<EstimateSet>())
                {
                    estimate.GetAmount().SetDecimal(estimate.GetMonthValues().GetTotal());
                }
            }
            catch (Exception ex)
            {
                throw new Exception("Ошибка в разбивке на периоды и СМО", ex);
            }
        }

        /// <summary>
        /// Loads candidate items for the columns, date and owners, with the fields from
        /// CreateRequestPaths plus any extra paths. Items are kept once per Strict-normalized key,
        /// and the first one loaded wins. Each is returned with a false flag.
        /// </summary>
        private static IEnumerable<Tuple<EntityKey, bool>> LoadRequestItems(DataSession session, PlanColumns columns, DateTime date, Guid[] ownerGuids, EntityChange extraPaths)
        {
            PathCollection itemPaths = ExpressionFactory.BuildKeyPaths("FIES.PLAN_ITEM", false, KeyPathMode.Default);
            var items = new Dictionary<GroupKey, Tuple<EntityKey, bool>>();
            EntityRequest request = ExpressionFactory.CreatePlanRequest(session, columns, date, ownerGuids);
            request.SetPaths(CreateRequestPaths());
            if (extraPaths != null)
            {
                // The extra paths are the record-relative condition paths from Execute, so the
                // conditions can be evaluated on the loaded records.
                request.GetPaths().Merge(extraPaths);
            }
            foreach (EntityKey item in request.Load())
            {
                // Strict normalization is used here, unlike the Wildcards mode used for matching,
                // so duplicate items are detected by exact key.
                var key = new GroupKey(ExpressionFactory.NormalizeKey((object[])((Lexem)itemPaths).Evaluate(item, null), KeyNormalization.Strict));
                if (!items.ContainsKey(key))
                {
                    items.Add(key, new Tuple<EntityKey, bool>(item, false));
                }
            }
            return items.Values;
        }

        /// <summary>
        /// Builds the field set loaded for each candidate item. It covers ids, kind, records,
        /// estimate sets and their items, statuses and month values, each record's category, plan
        /// item precision, group, use-months flag, amount and source, every month column, and the
        /// scheme paths of the plan item entity.
        /// </summary>
        private static EntityChange CreateRequestPaths()
        {
            var paths = new EntityChange();
            paths.AddPath(new Path(ColumnRef.Id));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.KindField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.EstimatesField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.EstimatesField, EstimateSet.RecordField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.EstimatesField, EstimateSet.ItemField, PlanEntity.DisplayNameField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.EstimatesField, EstimateSet.MonthValuesField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.EstimatesField, EstimateSet.StatusField, ValueStatus.RequestStatusField, PlanRequestStatus.CodeField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.CategoryField, PlanEntity.DisplayNameField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.PlanItemField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.PlanItemField, EstimateStatus.PrecisionField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.AmountField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.PlanItemField, EstimateStatus.GroupField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.PlanItemField, EstimateStatus.UseMonthsField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.CategoryField, Category.IdField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.MonthValuesField, ColumnCatalog.StatusField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.EstimatesField, EstimateSet.AmountField }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.EstimatesField, EstimateSet.ItemField }));

            // Month columns are added through nested changes, one under the records' month values
            // and one under the estimate sets' month values, so both receive the same columns.
            EntityChange monthValuePaths = paths.AddNested(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.MonthValuesField }));
            EntityChange estimateMonthPaths = paths.AddNested(new Path(new PathSegment[] { EntityKey.EstimatesField, EstimateSet.MonthValuesField }));
            // All month columns from GetAllMonthColumns are loaded, so every month that allocation
            // or DistributeByPeriods reads is present.
            foreach (AttributeName month in ExpressionFactory.GetAllMonthColumns().Values)
            {
                monthValuePaths.AddColumn((ColumnRef)month);
                estimateMonthPaths.AddColumn((ColumnRef)month);
            }

            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.MonthValuesField, ColumnRef.Id }));
            paths.AddPath(new Path(new PathSegment[] { EntityKey.RecordsField, CandidateRecord.SourceField, ColumnRef.Id }));
            // Merging the plan item scheme paths adds the fields that the key paths in Execute
            // evaluate on each item.
            paths.Merge(ExpressionFactory.GetSchemePaths("FIES.PLAN_ITEM"));
            return paths;
        }
    }
}

/*
 * Runs entity-specific rules at two points of a save. Before the save, it fills or normalizes
 * fields of plan entities according to their description name; after commit, it notifies
 * registered schemes when certain configuration entities change. HandleStage switches on the
 * entity name and works on Process.Object. It often extends the load tree and calls Load(false)
 * first, so the branches it reads are present. Several branches add child Save processes or push
 * processes into the transaction process, so that work is saved with the triggering entity. The
 * largest branch turns an applied meeting protocol into correction requests, one per qualifying
 * department: it rescales plan values to the resolved limits, splits them by month and by SMO,
 * copies the rescaled figures into the correction and restores the original figures on the source
 * request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using ColumnRef = ExpressionType;
using EntityField = Fields.DataField;
using ValueCell = Fields.DataField;
using DecimalField = Amount;
using EntityChange = AttributeSet;
using ConditionGroup = DependencyBuilder;
using CommandParameter = BinaryExpression;
using ValueExpression = ArrayValue;
using EntityRequest = DataQuery;
using ConditionClause = QueryCommand;
using ExpressionLink = QueryCommand;
using PathCollection = ExpressionList;
using AttributeName = Schema.FieldDescriptor;
using GroupKey = CompositeKeys.CompositeKey;
using ExpressionFactory = Fies.Planning.PeriodCache;
using ColumnCatalog = Fies.Planning.PeriodCache;
using PlanningSettings = App.Settings.ProgramSettingsHolder;
using PlanEntity = EntityFactories.EntityRecord;
using EntityRecord = EntityFactories.EntityRecord;
using PlanNote = PlanNoteModel.PlanNoteEntity;
using PlanItem = PlanRequests.PlanRequestEntity;
using PlanRequestBase = Caldanix.Planning2.ItemNames;
using CorrectionRequest = PlanRequestCorrections.PlanRequestCorrectEntity;
using DataSession = Fies.PlanPeriods.PlanContext;
using EntityKey = FiesPlanItems.PathSegments;
using CandidateRecord = PlanValues.PlanValue;
using EstimateSet = PlanValueSmos.PlanValueSmo;
using EstimateStatus = PlanParameters.ParameterDefinition;
using SmoMonthValues = MonthValueSmos.PlanItemMonthValues;
using MonthValuesEntity = MonthValues.PlanItemMonthValues;
using PlanSection = PlanItemSmoModel.PlanItemSmoEntity;
using MeetingProtocol = MeetingProtocols.MeetingProtocolEntity;
using MeetingProtocolOnRequest = MeetingProtocolsOnRequest.MeetingProtocolOnRequestEntity;
using ProtocolDepartment = Fies.RequestsInProtocol.RequestInProtocolEntity;
using FieldDefinition = App.Departments.MoDepartmentEntity;
using FundingRecord = TpCosts.TpCostEntity;
using FundingRow = TpCostFapCalculations.TpCostFapCalculationEntity;
using SectionEntity = PlanSections.PlanItem;

namespace Addresses {
    using PathSegment = ConfigOption;
    using LookupKey = MeetingResolveModel.MeetingResolveEntity;

    internal partial class AddressHelper : ProcessBase {
        ///<summary>Обрабатывает момент выполнения процесса для сущностей планирования</summary>
        ///<param name="Moment">Момент обработки</param>
        ///<param name="Process">Обрабатываемый процесс</param>
        ///<param name="Output">Аргументы выполнения и возвращаемые значения</param>
        public override void HandleStage(ActionMode Moment, VCLib.Common.Process Process, VCLib.Common.ProcessOutput Output) {
            // BeforeSave handling casts Process.Object to PlanEntity without a type check, so
            // every object reaching this stage must be a PlanEntity. The AfterCommit branch below
            // tests the type with is first.
            if (Moment == ActionMode.BeforeSave) {
                PlanEntity Plan = (PlanEntity)Process.Object;
                // An entity whose description's link parent is the dictionary base gets today's
                // local date as its end date when IsPast() reports true. The null test keeps
                // entities with no link parent out of the name comparison.
                if (!(Plan.Description.LinkParent is null) && Plan.Description.LinkParent.Name == "FIES.DICTIONARY_BASE" && Plan.IsPast()) {
                    Plan.SetFieldValue(Staffing.Dictionaries.DictionaryBaseEntity.DateEndKey, DateTime.Now.Date);
                }
                // The switch uses the description name, so an entity with a name not listed here
                // gets only the end-date rule above.
                switch (Plan.Description.Name) {
                    case "FIES.PLAN_NOTE": {
                        PlanNote pn = (PlanNote)Plan;
                        // Only a note whose text is non-null yet reports IsEmpty() is touched. Its
                        // text is set to string.Empty and the note is queued as its own child Save
                        // process; a new note has its id reset before queuing.
                        if (!pn.GetNoteText().IsNull() && pn.GetNoteText().IsEmpty()) {
                            pn.GetNoteText().SetValue(string.Empty);
                            if (pn.IsNew)
                                    pn.ResetId();
                            Process.Add(new VCLib.Common.Process("Save", pn));
                        }
                        break;
                    }
                    case "FIES.PLAN_REQUEST":
                    case "FIES.PLAN_REQUEST_MAIN":
                    case "FIES.PLAN_REQUEST_CORRECT": {
                        // VALUES_SAVE_PROCESSES, when it holds a List of processes, is moved into
                        // the transaction process so those saves run in the same transaction. A
                        // value of any other type makes the as-cast yield null, and the step is
                        // skipped.
                        List<VCLib.Common.Process> VSProcessess = Process.GetParameterValue("VALUES_SAVE_PROCESSES") as List<VCLib.Common.Process>;
                        if (VSProcessess != null) {
                            VCLib.Common.Process TransactionProcess = Process.GetTransactionProcess(true);
                            foreach (VCLib.Common.Process P in VSProcessess) {
                                TransactionProcess.Add(P);
                            }
                        }
                        PlanItem request = (PlanItem)Process.Object;
                            // SetLoadTree replaces the load tree rather than extending it. Each
                            // later Load(false) in this branch therefore brings in only the paths
                            // set up right before it; this first one loads the plan period's MO
                            // links.
                            request.SetLoadTree(new EntityChange(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanPeriodColumn, DataSession.PlanPeriodMoLinksField })));
                            request.Load(false);
                        object SendPlanRequestValue = Process.GetParameterValue("SendPlanRequest");
                        object TFOMSSendPlanRequestValue = Process.GetParameterValue("TFOMSSendPlanRequest");
                        // A null parameter counts as false; a non-null value is unboxed as bool,
                        // so callers must pass a boxed bool.
                        bool SendPlanRequest = SendPlanRequestValue != null && (bool)SendPlanRequestValue;
                        if (SendPlanRequest) {
                            // The synced time supplies both the document date (date part only) and
                            // the full request time.
                            DateTime Now = AppConfiguration.ConfigDefaults.GetSyncedTime();
                            request.GetDocumentDate().SetValue(Now.Date);
                            request.RequestTime().SetValue(Now);
                                request.SetLoadTree(new EntityChange(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanItemsColumn, EntityKey.StatusColumn })));
                                request.Load(false);
                            // Each plan item whose status is not 2 is set to 1, so items already
                            // at 2 keep their status; for example statuses 0, 2, 3 become 1, 2, 1.
                            foreach (EntityKey pi in request.GetPlanItems()) {
                                if (pi.Status.AsInt() != 2) {
                                    pi.Status.SetValue(1);
                                }
                            }
                        }
                        // This pass can run together with SendPlanRequest. The timestamps are then
                        // written a second time, and the TFOMS status rule further down is
                        // skipped.
                        if (TFOMSSendPlanRequestValue != null && (bool)TFOMSSendPlanRequestValue) {
                            DateTime Now = AppConfiguration.ConfigDefaults.GetSyncedTime();
                            request.GetDocumentDate().SetValue(Now.Date);
                            request.RequestTime().SetValue(Now);
                                // The load tree here reaches plan values with their TFOMS status,
                                // every column of their month values and their plan parameter.
                                // Month keys are then added to both month branches before a single
                                // Load(false).
                                request.SetLoadTree(new EntityChange(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.TfomsStatusColumn })));
                                request.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn, ColumnRef.All }));
                                request.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanParameterColumn }));
                            // GetSubset returns the load-tree branch at that path. Adding the
                            // month keys into it makes every month column load on both month-value
                            // and SMO month-value records.
                            EntityChange monthBranch = request.LoadTree().GetSubset(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn }));
                            EntityChange smoBranch = request.LoadTree().GetSubset(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn }));
                            foreach (AttributeName Fk in ColumnCatalog.GetMonthKeys()) {
                                monthBranch.Add(Fk);
                                smoBranch.Add(Fk);
                            }
                                request.Load(false);
                            foreach (EntityKey pi in request.GetPlanItems()) {
                                foreach (CandidateRecord pv in pi.PlanValues) {
                                    // Plan values with a null value are skipped entirely: neither
                                    // the sum check nor the status update applies to them.
                                    if (!pv.GetValue().IsNull()) {
                                        // A yearly value must equal its month total. For example,
                                        // a value of 1200 with months summing to 1150 calls
                                        // Process.Abort with one of three messages chosen by
                                        // PickNameByCount. A value with no month values is not
                                        // checked.
                                        if (!(pv.GetPlanItemMonthValues() is null) && pv.GetValue().Value.GetValueOrDefault() != pv.GetPlanItemMonthValues().GetTotalValue()) {
                                            Process.Abort(ExpressionFactory.PickNameByCount("Все суммы по месяцам должны совпадать с годовыми значениями!", "Все суммы по кварталам должны совпадать с годовыми значениями!", "Все суммы по периодам должны совпадать с годовыми значениями!"));
                                        }
                                        // A TFOMS status other than 2 becomes 1, but only when
                                        // SendPlanRequest is off.
                                        if (!SendPlanRequest && pv.GetTfomsStatus().AsInt() != 2) {
                                            pv.GetTfomsStatus().SetValue(1);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case "FIES.PLAN_ITEM_MONTH_VALUES_SMO": {
                        // Month keys come from the period cache, so the number of month columns
                        // follows whatever GetMonthKeys returns.
                        IEnumerable<AttributeName> months = ColumnCatalog.GetMonthKeys();
                        bool notNullCost = false;
                        // The parent value is recomputed only if at least one month column is
                        // non-null. If all are null, the branch ends and the parent is left alone.
                        foreach (AttributeName month in months) {
                            if (!Plan.GetFields()[month].IsNull()) {
                                notNullCost = true;
                                break;
                            }
                        }
                        if (!notNullCost)
                            break;
                        // A fresh load tree holding the parent PlanValueSmo link and every month
                        // column is loaded, so the sum below reads stored values and the parent
                        // can be reached.
                        Plan.SetLoadTree(new EntityChange());
                        Plan.LoadTree().Add(SmoMonthValues.PlanValueSmoField);
                        foreach (AttributeName month in months) {
                            Plan.LoadTree().Add(month);
                        }
                        Plan.Load(false);
                        decimal total = 0;
                        // Each month value is unboxed as decimal, so every month column must hold
                        // a value after loading; for example twelve months of 100 give 1200.
                        foreach (AttributeName month in months) {
                            total += (decimal)Plan.GetFieldValue(month);
                        }
                        // The sum is written through the path to the parent PlanValueSmo's Value,
                        // keeping that value equal to its month total.
                        Plan.SetFieldValue(new PriteTra.Expression.Path(new PathSegment[] { SmoMonthValues.PlanValueSmoField, EstimateSet.ValueColumn }), total);
                        break;
                    }
                    case "FIES.MEETING_PROTOCOL_ON_REQUEST": {
                        MeetingProtocolOnRequest MP = (MeetingProtocolOnRequest)Plan;
                            // The protocol's requests are loaded together with each request's MO
                            // and period status, every column of their meeting resolves, and each
                            // path GetParameterPaths lists for the meeting resolve entity.
                            MP.SetLoadTree(new EntityChange(MeetingProtocolOnRequest.RequestsInProtocolField));
                            MP.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.RequestsInProtocolField, ProtocolDepartment.PlanRequestField, PlanRequestBase.MoColumn }));
                            MP.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.RequestsInProtocolField, ProtocolDepartment.PlanRequestField, PlanItem.PeriodStatusField }));
                            MP.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.RequestsInProtocolField, ProtocolDepartment.MeetingResolvesField, ColumnRef.All }));
                        // MRmic holds the meeting resolve parameter paths. It is used here to load
                        // resolves and later to build the grouping key of each resolve.
                        PathCollection MRmic = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.MEETING_RESOLVE", false, ExpressionFactory.ItemFlags.None).ToArray());
                        foreach (PathSegment mmic in MRmic) {
                                MP.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.RequestsInProtocolField, ProtocolDepartment.MeetingResolvesField, mmic }));
                        }
                            MP.Load(false);
                        // Distribution by insurer runs only when it is explicitly switched on.
                        // Mode 0 hands the departments' requests to CopyValues and ends
                        // handling; any mode other than 0 or 1 does nothing.
                        if (MP.IsApply.IsNull() || !MP.IsApply.IsTrue())
                            break;
                        // PlanRequestCorrectCreationType is read again from the current program
                        // settings at each of the two checks.
                        if (PlanningSettings.Instance.CurrentSettings.PlanRequestCorrectCreationType().AsInt() == 0) {
                            // CopyValues receives the plan requests taken from the protocol's
                            // departments through EntitySelectors.ExtractKey.
                            CopyValues(Process, MP.RequestsInProtocol.OfType<ProtocolDepartment>().Select<ProtocolDepartment, PlanItem>(EntitySelectors.Instance.ExtractKey).ToList());
                            return;
                        }
                        if (PlanningSettings.Instance.CurrentSettings.PlanRequestCorrectCreationType().AsInt() != 1)
                            break;
                        // Each department is handled on its own. It gets a fresh ListIndexer, its
                        // own limit dictionaries and its own new correction request, which is
                        // queued for saving at the end of its iteration.
                        foreach (ProtocolDepartment department in MP.RequestsInProtocol) {
                            ListIndexer indexer = new ListIndexer();
                            // A department with no meeting resolves produces no correction request
                            // and no calls.
                            if (department.MeetingResolves.Count == 0)
                                continue;
                            // Only requests in internal state 5 are distributed. Any other request
                            // is passed to CreateNewRecords.
                            if (department.PlanRequest.PeriodStatus().AsInt() != 5) {
                                CreateNewRecords(Process, department.PlanRequest);
                                continue;
                            }
                            IEnumerable<AttributeName> months = ColumnCatalog.GetMonthKeys();
                            // departmentLimits maps a meeting resolve to its old limit and the
                            // plan items it covers. resolutionGroups maps a key built from resolve
                            // parameter values to the resolve chosen for that key and the old
                            // value kept for it.
                            Dictionary<LookupKey, Tuple<decimal, List<EntityKey>>> departmentLimits = new Dictionary<LookupKey, Tuple<decimal, List<EntityKey>>>();
                            Dictionary<GroupKey, Tuple<LookupKey, decimal>> resolutionGroups = new Dictionary<GroupKey, Tuple<LookupKey, decimal>>();
                            // itemKeys lists the plan item parameter paths. Their evaluated values
                            // are matched against resolution keys and later copied onto each
                            // copied plan item.
                            PathCollection itemKeys = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.PLAN_ITEM", false, ExpressionFactory.ItemFlags.None).ToArray());
                            DateTime dt = AppConfiguration.ConfigDefaults.GetSyncedTime();
                            // The correction request starts with correction type 1, the synced
                            // date and time, year and period status 5, and a clone of the
                            // department request's plan period rather than that period object
                            // itself.
                            CorrectionRequest mri = PlanEntity.Create("FIES.PLAN_REQUEST_CORRECT", true) as CorrectionRequest;
                            mri.CorrectionType().SetValue(1);
                                mri.GetDocumentDate().SetValue(dt.Date);
                                mri.RequestTime().SetValue(dt);
                                mri.YearStatus().SetValue(5);
                                mri.PeriodStatus().SetValue(5);
                                mri.SetPlanPeriod(department.PlanRequest.GetPlanPeriod().SimpleClone() as DataSession);
                            // Resolves with equal parameter values share one group. The first one
                            // sets the old value; each later one replaces the chosen resolve but
                            // keeps that old value. For example, resolves with old values 100 then
                            // 150 and the same key leave (second resolve, 100).
                            foreach (PlanEntity resolution in department.MeetingResolves) {
                                LookupKey resolutionKey = (LookupKey)(object)resolution;
                                GroupKey groupKey = new GroupKey(ExpressionFactory.ResolveValues((object[])MRmic.Evaluate(resolutionKey, null), ExpressionFactory.ObjectArrayConverter.Default));
                                if (!resolutionGroups.TryGetValue(groupKey, out Tuple<LookupKey, decimal> groupEntry)) {
                                    groupEntry = new Tuple<LookupKey, decimal>(resolutionKey, resolutionKey.OldValue().Value.GetValueOrDefault());
                                    resolutionGroups.Add(groupKey, groupEntry);
                                } else {
                                    resolutionGroups[groupKey] = new Tuple<LookupKey, decimal>(resolutionKey, groupEntry.Item2);
                                }
                            }
                            // The department's load tree is extended with every branch the
                            // distribution reads or writes. It covers item key paths, the
                            // request's MO and period, plan values with their month values and SMO
                            // entries, and each month column for both.
                            foreach (PriteTra.Expression.Path keyPath in itemKeys) {
                                    department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, keyPath }));
                            }
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.MoColumn }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanPeriodColumn }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, ColumnRef.All }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.ValueColumn, ColumnRef.All }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.SmoColumn }));
                                department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.ValueColumn }));
                            foreach (AttributeName New in ExpressionFactory.GetMonthKeys()) {
                                    department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanItemMonthValuesColumn, New }));
                                    department.LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.PlanRequestField, PlanRequestBase.PlanItemsColumn, EntityKey.PlanValuesColumn, CandidateRecord.PlanValueSmosColumn, EstimateSet.PlanItemMonthValuesSmoColumn, New }));
                            }
                                // One Load(false) brings in the whole extended tree before any
                                // item is read.
                                department.Load(false);
                            IEnumerable<Tuple<EntityKey, bool>> requestItems = null;
                            IEnumerable<EntityKey> items;
                            // For a request that is itself a correction, CollectPlanItems yields
                            // item and flag pairs. Pairs passing IsNotFlagged2 are distributed
                            // here; those selected by GetFlag are copied without rescaling further
                            // down.
                            if (department.PlanRequest is CorrectionRequest) {
                                requestItems = CollectPlanItems(department.PlanRequest);
                                items = requestItems.Where(EntitySelectors.Instance.IsNotFlagged2).Select<Tuple<EntityKey, bool>, EntityKey>(EntitySelectors.Instance.SelectFirstListItem);
                            } else {
                                items = department.PlanRequest.GetPlanItems().OfType<EntityKey>();
                            }
                            // The smoothing coefficients are fetched for the request's MO, plan
                            // period and effective start date. Each key maps to an array that is
                            // read by month position.
                            Dictionary<GroupKey, decimal[]> coefData = ExpressionFactory.GetSmoothingCoefficients(department.PlanRequest.GetMo(), department.PlanRequest.GetPlanPeriod(), ExpressionFactory.GetEffectiveStartDate(department.PlanRequest));
                            // smos holds the distinct entities drawn from the coefficient keys;
                            // its count sizes the per-month arrays in the SMO split.
                            List<EntityRecord> smos = coefData.Keys.Select<GroupKey, object>(EntitySelectors.Instance.GetFirstListItem).Distinct().Select<object, EntityRecord>(EntitySelectors.Instance.ResolveEntity).ToList();
                            // The indexer's Items are the SMO coefficient month-value parameter
                            // paths. Their count sets how many ordering passes are chained when
                            // choosing the best coefficient key.
                            indexer.Items = new PathCollection(ExpressionFactory.GetParameterPaths("FIES.SMO_COEF_MONTH_VALUES", false, ExpressionFactory.ItemFlags.None).ToArray());
                            foreach (EntityKey item in items) {
                                // itemValues holds the item's evaluated key values in itemKeys
                                // order; they are compared by position with each group key.
                                object[] itemValues = ExpressionFactory.ResolveValues((object[])itemKeys.Evaluate(item, null), ExpressionFactory.ObjectArrayConverter.Default);
                                foreach (KeyValuePair<GroupKey, Tuple<LookupKey, decimal>> group in resolutionGroups) {
                                    int valueIndex = 0;
                                    bool matches = true;
                                    // A null key component matches any item value and only
                                    // advances the position, while a non-null one must be equal.
                                    // For example, key [A, null, C] matches item values [A, B, C]
                                    // and [A, X, C] but not [D, B, C].
                                    foreach (object keyValue in group.Key.GetKeys()) {
                                        if (keyValue == null) {
                                            valueIndex++;
                                        } else {
                                            if (!keyValue.Equals(itemValues[valueIndex])) {
                                                matches = false;
                                                break;
                                            }
                                            valueIndex++;
                                        }
                                    }
                                    if (matches) {
                                        // A matching item is appended to its resolve's list; the
                                        // first match creates the entry, with the group's old
                                        // value as the limit. One item can land in the lists of
                                        // several resolves.
                                        if (!departmentLimits.TryGetValue(group.Value.Item1, out Tuple<decimal, List<EntityKey>> limit)) {
                                            limit = new Tuple<decimal, List<EntityKey>>(group.Value.Item2, new List<EntityKey>());
                                            departmentLimits.Add(group.Value.Item1, limit);
                                        }
                                        limit.Item2.Add(item);
                                    }
                                }
                            }
                            // Limits are processed in ascending order of the value
                            // EntitySelectors.CountItems gives for each entry.
                            foreach (KeyValuePair<LookupKey, Tuple<decimal, List<EntityKey>>> limitEntry in departmentLimits.OrderBy<KeyValuePair<LookupKey, Tuple<decimal, List<EntityKey>>>, int>(EntitySelectors.Instance.CountItems)) {
                                KeyMatchContext keyContext = new KeyMatchContext();
                                keyContext.itemContext = indexer;
                                keyContext.targetEntry = limitEntry;
                                List<CandidateRecord> records = new List<CandidateRecord>();
                                foreach (EntityKey limitItem in keyContext.targetEntry.Value.Item2) {
                                    // From each item only the first plan value accepted by
                                    // IsUnmatchedKey is taken, so at most one record per item
                                    // enters the rescaling.
                                    CandidateRecord record = limitItem.PlanValues.OfType<CandidateRecord>().FirstOrDefault(keyContext.IsUnmatchedKey);
                                    if (!(record is null)) {
                                        records.Add(record);
                                    }
                                }
                                if (records.Count == 0)
                                    continue;
                                // The target is the resolve's current value less the part of the
                                // old limit not covered by these records. For example, old limit
                                // 1000, records summing to 800 and a resolve value of 900 give
                                // remainder 200, target 700 and ratio 0.875.
                                decimal limitAmount = keyContext.targetEntry.Value.Item1;
                                decimal keyLimit = keyContext.targetEntry.Key.Value().Value.GetValueOrDefault();
                                decimal recordsSum = records.Sum(EntitySelectors.Instance.GetAmount);
                                decimal remainder = limitAmount - recordsSum;
                                decimal targetSum = keyLimit - remainder;
                                // When the records already sum to the target nothing is rescaled,
                                // but the records are still marked final below.
                                if (recordsSum != targetSum) {
                                    // Records that all hold zero are not scaled (only positive amounts are).
                                    decimal ratio = recordsSum == 0 ? 0 : targetSum / recordsSum;
                                    decimal floor = 0;
                                    foreach (CandidateRecord current in records) {
                                        ZipMismatchContext recordContext = new ZipMismatchContext();
                                        recordContext.keyContext = keyContext;
                                        recordContext.session = current;
                                        CandidateRecord pv = recordContext.session;
                                        // Only positive values are rescaled. A record at zero or
                                        // below takes the else branch, which saves and then zeroes
                                        // its months and SMO months.
                                        if (pv.GetValue().Value.GetValueOrDefault() > 0) {
                                            // PlanAmount keeps the value before scaling, so the
                                            // copy step can restore it on the source request.
                                            pv.PlanAmount = pv.GetValue().Value.GetValueOrDefault();
                                            DecimalField amountField = pv.GetValue();
                                            amountField.SetValue(amountField.Value.GetValueOrDefault() * ratio);
                                            // When the round lexem gives a non-negative int, the
                                            // scaled value is rounded and the error is carried in
                                            // floor across records. Once floor rounds to a
                                            // non-zero amount, that amount is added to the current
                                            // record. At 0 digits, 10.4, 10.4, 10.4 become 10, 11,
                                            // 10.
                                            if (!(pv.GetPlanParameter().GetRoundSettingsLexem() is null)) {
                                                object acc = pv.GetPlanParameter().GetRoundSettingsLexem().Evaluate(pv, null);
                                                if (acc is int && (int)acc >= 0) {
                                                    decimal roundedValue = Math.Round(pv.GetValue().Value.GetValueOrDefault(), (int)acc, MidpointRounding.AwayFromZero);
                                                    floor += pv.GetValue().Value.GetValueOrDefault() - roundedValue;
                                                    pv.GetValue().SetValue(roundedValue);
                                                    decimal floorRounded = Math.Round(floor, (int)acc, MidpointRounding.AwayFromZero);
                                                    // A negative carry is not added to a record whose
                                                    // rounded value is zero; it stays in floor for the
                                                    // next record.
                                                    if (floorRounded != 0 && (pv.GetValue().Value.GetValueOrDefault() != 0 || floorRounded >= 0)) {
                                                        floor -= floorRounded;
                                                        DecimalField correctedField = pv.GetValue();
                                                        correctedField.SetValue(correctedField.Value.GetValueOrDefault() + floorRounded);
                                                    }
                                                }
                                            }
                                            // quarterSum is the sum of the current month values.
                                            // Month values must exist and hold a value in every
                                            // month for the unboxing to succeed.
                                            decimal quarterSum = 0;
                                            foreach (AttributeName Fk in ExpressionFactory.GetMonthKeys()) {
                                                quarterSum += (decimal)pv.GetPlanItemMonthValues().GetFieldValue(Fk);
                                            }
                                            // Months summing to zero or less are reset to 1 each
                                            // and flagged IsActive, so the value spreads evenly.
                                            // For example, 1200 over twelve months gives a ratio
                                            // of 100, that is 100 per month.
                                            if (quarterSum <= 0) {
                                                foreach (AttributeName Fk in ExpressionFactory.GetMonthKeys()) {
                                                        pv.GetPlanItemMonthValues().SetFieldValue(Fk, decimal.One);
                                                }
                                                pv.GetPlanItemMonthValues().IsActive = true;
                                                quarterSum = ExpressionFactory.GetMonthKeys().Count;
                                            }
                                            // quarterRatio scales the positive months so they sum
                                            // to the new value before rounding. The round settings
                                            // are read again so months are rounded with the same
                                            // carry rule as the values.
                                            decimal quarterRatio = pv.GetValue().Value.GetValueOrDefault() / quarterSum;
                                            decimal monthFloor = 0;
                                            bool roundValue = false;
                                            int accuracy = 0;
                                            if (!(pv.GetPlanParameter().GetRoundSettingsLexem() is null)) {
                                                object acc = pv.GetPlanParameter().GetRoundSettingsLexem().Evaluate(pv, null);
                                                if (acc is int && (int)acc >= 0) {
                                                    roundValue = true;
                                                    accuracy = (int)acc;
                                                }
                                            }
                                            foreach (AttributeName Fk in ExpressionFactory.GetMonthKeys()) {
                                                decimal value = (decimal)pv.GetPlanItemMonthValues().GetFieldValue(Fk);
                                                // Months at zero or below are left as they are.
                                                // Before scaling, the old month amount is saved in
                                                // MonthlyAmounts, or zero if the months were just
                                                // filled with 1, so the copy step can restore it.
                                                if (value > 0) {
                                                    pv.GetPlanItemMonthValues().MonthlyAmounts[Fk] = pv.GetPlanItemMonthValues().IsActive ? decimal.Zero : value;
                                                    value *= quarterRatio;
                                                    if (roundValue) {
                                                        decimal roundedValue = Math.Round(value, accuracy, MidpointRounding.AwayFromZero);
                                                        monthFloor += value - roundedValue;
                                                        value = roundedValue;
                                                        decimal floorRounded = Math.Round(monthFloor, accuracy, MidpointRounding.AwayFromZero);
                                                        if (floorRounded != 0 && (value != 0 || floorRounded >= 0)) {
                                                            monthFloor -= floorRounded;
                                                            value += floorRounded;
                                                        }
                                                    }
                                                        pv.GetPlanItemMonthValues().SetFieldValue(Fk, value);
                                                }
                                            }
                                            // matchingKeys is a deferred LINQ query, so
                                            // HasNoMismatch is evaluated against this record each
                                            // time the query is enumerated inside the SMO loop.
                                            IEnumerable<GroupKey> matchingKeys = coefData.Keys.Where(recordContext.HasNoMismatch);
                                            int monthIndex = 0;
                                            // monthIndex follows the order of months and picks
                                            // that month's coefficient from each key's array, so
                                            // both must list months in the same order.
                                            foreach (AttributeName month in months) {
                                                // vcValues and pvs are parallel arrays holding each
                                                // SMO's coefficient and entry. Slots not filled
                                                // because an SMO has no matching key stay at 0 and
                                                // null.
                                                decimal[] vcValues = new decimal[smos.Count];
                                                EstimateSet[] pvs = new EstimateSet[smos.Count];
                                                int j = 0;
                                                if (!(pv.GetPlanItemMonthValues() is null)) {
                                                    decimal sum = (decimal)pv.GetPlanItemMonthValues().GetFieldValue(month);
                                                    // percent is one hundredth of the month amount, so
                                                    // coefficients act as percentages: a coefficient of
                                                    // 40 on 250 gives a share of 100.
                                                    decimal percent = sum / 100;
                                                    foreach (EntityRecord smo in smos) {
                                                        PrimaryKeyFilter smoFilter = new PrimaryKeyFilter();
                                                        smoFilter.entity = smo;
                                                        // The SMO entry is looked up among both loaded
                                                        // entries and pending PlanValueSmos. If none
                                                        // matches, a new entry with its own month-value
                                                        // record is created and added to PlanValueSmos.
                                                        EstimateSet pv3 = pv.GetPlanValueSmos().OfType<EstimateSet>().Union(pv.PlanValueSmos).FirstOrDefault(smoFilter.HasSameName);
                                                        if (pv3 is null) {
                                                            pv3 = PlanEntity.Create("FIES.PLAN_VALUE_SMO", true) as EstimateSet;
                                                                pv3.ResetId();
                                                            pv3.SetSmo(smoFilter.entity.SimpleClone() as InsurerRegistry.InsuranceOrgRef);
                                                            pv3.SetPlanItemMonthValuesSmo(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as SmoMonthValues);
                                                                pv3.GetPlanItemMonthValuesSmo().ResetId();
                                                            pv.PlanValueSmos.Add(pv3);
                                                        }
                                                        // Keys that match the SMO are ordered descending by
                                                        // SelectByIndex, then by ItemAt for indexes from
                                                        // Count-1 down to 1; the first key in that order
                                                        // wins.
                                                        IOrderedEnumerable<GroupKey> orderedKeys = matchingKeys.Where(smoFilter.PrimaryKeyMatches).OrderByDescending<GroupKey, object>(recordContext.keyContext.itemContext.SelectByIndex);
                                                        for (int keyIndex = recordContext.keyContext.itemContext.Items.Count - 1; keyIndex > 0; keyIndex--) {
                                                            // Each ThenByDescending gets its own IndexAccessor.
                                                            // The ordering only runs at FirstOrDefault, and a
                                                            // single shared object would by then hold only the
                                                            // last index.
                                                            IndexAccessor accessor = new IndexAccessor();
                                                            accessor.index = keyIndex;
                                                            orderedKeys = orderedKeys.ThenByDescending<GroupKey, object>(accessor.ItemAt);
                                                        }
                                                        GroupKey bestKey = orderedKeys.FirstOrDefault();
                                                        if (!(bestKey is null)) {
                                                            decimal coef = coefData[bestKey][monthIndex];
                                                            decimal share = coef * percent;
                                                            // The share is rounded when the parameter has round
                                                            // settings and its lexem yields an int. It is then
                                                            // capped at what is left of the month amount, so the
                                                            // shares taken so far do not exceed that amount.
                                                            if (!pv.GetPlanParameter().GetRoundSettings().IsEmpty()) {
                                                                object digits = pv.GetPlanParameter().GetRoundSettingsLexem().Evaluate(pv, null);
                                                                if (digits is int) {
                                                                    share = Math.Round(share, (int)digits, MidpointRounding.AwayFromZero);
                                                                }
                                                            }
                                                            if (share > sum) {
                                                                share = sum;
                                                            }
                                                            // An existing SMO entry stores its previous month
                                                            // amount in AmountsByMonth before it is overwritten,
                                                            // so the source can be restored after copying.
                                                            if (!pv3.IsNew) {
                                                                pv3.GetPlanItemMonthValuesSmo().AmountsByMonth[month] = (decimal)pv3.GetPlanItemMonthValuesSmo().GetFieldValue(month);
                                                            }
                                                                pv3.GetPlanItemMonthValuesSmo().SetFieldValue(month, share);
                                                            sum -= share;
                                                            vcValues[j] = coef;
                                                            pvs[j++] = pv3;
                                                        }
                                                    }
                                                    // Sorting by coefficient moves the largest
                                                    // coefficients to the end. The leftover is then
                                                    // handed out one unit per pass from the largest
                                                    // downward, wrapping around: a leftover of 2 over
                                                    // coefficients 20, 30, 50 adds 1 to the 50 entry and
                                                    // 1 to the 30 entry.
                                                    Array.Sort(vcValues, pvs);
                                                    j = -1;
                                                    // sum is decremented after each comparison, so a
                                                    // fractional leftover such as 0.4 still earns one
                                                    // unit. A null slot consumes a pass without adding
                                                    // anything.
                                                    while (sum-- > 0) {
                                                        if (j < 0) {
                                                            j = vcValues.Length - 1;
                                                        }
                                                        EstimateSet target = pvs[j--];
                                                        if (!(target is null)) {
                                                            decimal targetValue = (decimal)target.GetPlanItemMonthValuesSmo().GetFieldValue(month);
                                                                target.GetPlanItemMonthValuesSmo().SetFieldValue(month, targetValue + decimal.One);
                                                        }
                                                    }
                                                }
                                                monthIndex++;
                                            }
                                        } else {
                                            // For a non-positive value, each month and each SMO
                                            // month is saved and then set to zero. SMO entries not
                                            // yet present are created here, with a clone of the
                                            // plan value as their parent.
                                            foreach (AttributeName month in months) {
                                                pv.GetPlanItemMonthValues().MonthlyAmounts[month] = (decimal)pv.GetPlanItemMonthValues().GetFieldValue(month);
                                                    pv.GetPlanItemMonthValues().SetFieldValue(month, decimal.Zero);
                                                foreach (EntityRecord smo in smos) {
                                                    NameMatchFilter smoFilter = new NameMatchFilter();
                                                    smoFilter.name = smo;
                                                    EstimateSet pv3 = pv.GetPlanValueSmos().OfType<EstimateSet>().FirstOrDefault(smoFilter.NameEquals);
                                                    if (pv3 is null) {
                                                        pv3 = new EstimateSet();
                                                        pv3.SetPlanValue(pv.SimpleClone() as CandidateRecord);
                                                        pv3.SetPlanItemMonthValuesSmo(new SmoMonthValues());
                                                        pv3.SetSmo(smoFilter.name.SimpleClone() as InsurerRegistry.InsuranceOrgRef);
                                                        pv.PlanValueSmos.Add(pv3);
                                                    } else {
                                                        pv3.GetPlanItemMonthValuesSmo().AmountsByMonth[month] = (decimal)pv3.GetPlanItemMonthValuesSmo().GetFieldValue(month);
                                                    }
                                                        pv3.GetPlanItemMonthValuesSmo().SetFieldValue(month, decimal.Zero);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Every record in the set is marked final after its pass, whether
                                // or not it was rescaled.
                                foreach (CandidateRecord processed in records) {
                                    processed.IsFinal = true;
                                }
                            }
                            // Each distributed item is copied into the correction request with
                            // status 2. The copy takes the rescaled values, then the source is put
                            // back to its saved values and marked unchanged, so only the
                            // correction carries the new figures.
                            foreach (EntityKey source in items) {
                                EntityKey copy = mri.GetPlanItems().AddNew() as EntityKey;
                                copy.Status.SetValue(2);
                                foreach (CandidateRecord sourceRecord in source.PlanValues) {
                                    CandidateRecord copyRecord = copy.PlanValues.AddNew() as CandidateRecord;
                                    copyRecord.SetPlanParameter(sourceRecord.GetPlanParameter().SimpleClone() as EstimateStatus);
                                    copyRecord.GetTfomsStatus().SetValue(2);
                                    copyRecord.GetValue().SetValue(sourceRecord.GetValue().Value.GetValueOrDefault());
                                    // A PlanAmount above -1 is taken as a saved original. The
                                    // source value is restored from it and its change flag is
                                    // cleared.
                                    if (sourceRecord.PlanAmount > decimal.MinusOne) {
                                        sourceRecord.GetValue().SetValue(sourceRecord.PlanAmount);
                                            sourceRecord.GetValue().SetChanged(false);
                                    }
                                    // Month values are copied only when the parameter's
                                    // IsMonthSplit is true. Each source month is copied, then
                                    // restored from MonthlyAmounts where an amount was saved for
                                    // it.
                                    if (!sourceRecord.GetPlanParameter().GetIsMonthSplit().IsNull() && sourceRecord.GetPlanParameter().GetIsMonthSplit().IsTrue()) {
                                        copyRecord.SetPlanItemMonthValues((MonthValuesEntity)(object)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                        foreach (AttributeName Fk in ExpressionFactory.GetMonthKeys()) {
                                                copyRecord.GetPlanItemMonthValues().SetFieldValue(Fk, sourceRecord.GetPlanItemMonthValues().GetFieldValue(Fk));
                                            if (sourceRecord.GetPlanItemMonthValues().MonthlyAmounts.TryGetValue(Fk, out decimal vv)) {
                                                    sourceRecord.GetPlanItemMonthValues().SetFieldValue(Fk, vv);
                                                    sourceRecord.GetPlanItemMonthValues().GetFields()[Fk].SetChanged(false);
                                            }
                                            // The source SMO entry is used without a null test, so
                                            // every SMO in smos must already have an entry on the
                                            // source record. The copy gets a new entry the first
                                            // time one is needed, with its value taken from the
                                            // source entry.
                                            foreach (EntityRecord smo in smos) {
                                                NameEqualityFilter smoFilter = new NameEqualityFilter();
                                                smoFilter.label = smo;
                                                EstimateSet sourceEstimate = sourceRecord.GetPlanValueSmos().OfType<EstimateSet>().Union(sourceRecord.PlanValueSmos).FirstOrDefault(smoFilter.LabelEquals);
                                                EstimateSet copyEstimate = copyRecord.GetPlanValueSmos().OfType<EstimateSet>().FirstOrDefault(smoFilter.LabelMatches);
                                                if (copyEstimate is null) {
                                                    copyEstimate = copyRecord.GetPlanValueSmos().AddNew() as EstimateSet;
                                                    copyEstimate.SetPlanItemMonthValuesSmo(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as SmoMonthValues);
                                                    copyEstimate.SetSmo(smoFilter.label.SimpleClone() as InsurerRegistry.InsuranceOrgRef);
                                                    copyEstimate.SetPlanItemSmo(null);
                                                    copyEstimate.GetValue().SetValue(sourceEstimate.GetValue().Value.GetValueOrDefault());
                                                }
                                                    // Each SMO month is copied to the correction, then
                                                    // restored on the source from AmountsByMonth if
                                                    // saved, and marked unchanged in either case.
                                                    copyEstimate.GetPlanItemMonthValuesSmo().SetFieldValue(Fk, sourceEstimate.GetPlanItemMonthValuesSmo().GetFieldValue(Fk));
                                                if (sourceEstimate.GetPlanItemMonthValuesSmo().AmountsByMonth.TryGetValue(Fk, out decimal vv2)) {
                                                        sourceEstimate.GetPlanItemMonthValuesSmo().SetFieldValue(Fk, vv2);
                                                }
                                                    sourceEstimate.GetPlanItemMonthValuesSmo().GetFields()[Fk].SetChanged(false);
                                            }
                                        }
                                    }
                                    // After copying, the pending PlanValueSmos list and each
                                    // entry's AmountsByMonth are cleared and IsActive is reset, so
                                    // amounts saved in this run do not carry into a later one.
                                    sourceRecord.PlanValueSmos.Clear();
                                    foreach (EstimateSet pvs in sourceRecord.GetPlanValueSmos().Cast<EstimateSet>()) {
                                        pvs.GetPlanItemMonthValuesSmo().AmountsByMonth.Clear();
                                    }
                                    if (!(sourceRecord.GetPlanItemMonthValues() is null)) {
                                        sourceRecord.GetPlanItemMonthValues().IsActive = false;
                                    }
                                }
                                // Item key values are copied last, so the copied item carries the
                                // same key parameters as its source.
                                foreach (PriteTra.Expression.Path p in itemKeys) {
                                        copy.SetFieldValue(p, source.GetFieldValue(p));
                                }
                                    mri.GetPlanItems().Add(copy);
                            }
                            // Items selected by GetFlag are copied without rescaling or restoring.
                            // They keep their own status, TFOMS status, values and month values,
                            // and SMO entries are copied only where the source has one.
                            if (requestItems != null) {
                                foreach (EntityKey source in requestItems.Where(EntitySelectors.Instance.GetFlag).Select<Tuple<EntityKey, bool>, EntityKey>(EntitySelectors.Instance.GetKey)) {
                                    EntityKey copy = mri.GetPlanItems().AddNew() as EntityKey;
                                    copy.Status.SetValue(source.Status.AsInt());
                                    foreach (CandidateRecord sourceRecord in source.PlanValues) {
                                        CandidateRecord copyRecord = copy.PlanValues.AddNew() as CandidateRecord;
                                        copyRecord.SetPlanParameter(sourceRecord.GetPlanParameter().SimpleClone() as EstimateStatus);
                                        copyRecord.GetTfomsStatus().SetValue(sourceRecord.GetTfomsStatus().AsInt());
                                        copyRecord.GetValue().SetValue(sourceRecord.GetValue().Value.GetValueOrDefault());
                                        if (!sourceRecord.GetPlanParameter().GetIsMonthSplit().IsNull() && sourceRecord.GetPlanParameter().GetIsMonthSplit().IsTrue()) {
                                            copyRecord.SetPlanItemMonthValues((MonthValuesEntity)(object)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                            foreach (AttributeName Fk in ExpressionFactory.GetMonthKeys()) {
                                                    // The null-conditional call writes null into the
                                                    // copy's month when the source has no month values.
                                                    copyRecord.GetPlanItemMonthValues().SetFieldValue(Fk, ((PlanEntity)sourceRecord.GetPlanItemMonthValues())?.GetFieldValue(Fk));
                                                foreach (EntityRecord smo in smos) {
                                                    TitleEqualityFilter smoFilter = new TitleEqualityFilter();
                                                    smoFilter.title = smo;
                                                    EstimateSet sourceEstimate = sourceRecord.GetPlanValueSmos().OfType<EstimateSet>().Union(sourceRecord.PlanValueSmos).FirstOrDefault(smoFilter.TitleEquals);
                                                    if (!(sourceEstimate is null)) {
                                                        EstimateSet copyEstimate = copyRecord.GetPlanValueSmos().OfType<EstimateSet>().FirstOrDefault(smoFilter.TitleMatches);
                                                        if (copyEstimate is null) {
                                                            copyEstimate = copyRecord.GetPlanValueSmos().AddNew() as EstimateSet;
                                                            copyEstimate.SetPlanItemMonthValuesSmo(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as SmoMonthValues);
                                                            copyEstimate.SetSmo(smoFilter.title.SimpleClone() as InsurerRegistry.InsuranceOrgRef);
                                                            copyEstimate.SetPlanItemSmo(null);
                                                            copyEstimate.GetValue().SetValue(sourceEstimate.GetValue().Value.GetValueOrDefault());
                                                        }
                                                            copyEstimate.GetPlanItemMonthValuesSmo().SetFieldValue(Fk, sourceEstimate.GetPlanItemMonthValuesSmo().GetFieldValue(Fk));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    foreach (PriteTra.Expression.Path p in itemKeys) {
                                            copy.SetFieldValue(p, source.GetFieldValue(p));
                                    }
                                        mri.GetPlanItems().Add(copy);
                                }
                            }
                            // The correction request is queued as a child Save process of the
                            // protocol's process, once for each department that reaches this
                            // point.
                            Process.Add(new VCLib.Common.Process("Save", mri));
                        }
                        break;
                    }
                    case "FIES.PLAN_ITEM": {
                        EntityKey planItem = (EntityKey)Plan;
                        // A new plan item takes the text of its plan's MO code into its Mo field;
                        // existing items keep their value.
                        if (planItem.IsNew) {
                            planItem.Mo.SetValue(planItem.Plan.GetMo().MoCode.GetText());
                        }
                        break;
                    }
                    case "FIES.MO_DEPARTMENT":
                        // The stamp is written only when HasChanges(true) reports changes, so a
                        // department saved unchanged keeps its previous EditDate.
                        if (Plan.HasChanges(true)) {
                            ((FieldDefinition)Plan).EditDate.SetValue(DateTime.Now);
                        }
                        break;
                    case "FIES.TP_COST": {
                        FundingRecord tpCost = (FundingRecord)Plan;
                        // Calculation rows are built only while the cost record is new, so later
                        // saves do not add rows again.
                        if (!tpCost.IsNew)
                            break;
                        // fundingAttribute is a FapFunding attribute parameterized by the record's
                        // FapFunding key value; its Value is loaded and read for each department.
                        AttributeName fundingAttribute = new AttributeName("FapFunding", new ExpressionList(new PathSegment[] { new ValueExpression(tpCost.GetFieldValue(FundingRecord.FapFundingKey)) }));
                        ConditionGroup conditions = new ConditionGroup();
                        // The period clause goes from the department's municipality to its plan
                        // period MO links in the plan period MO link source, and keeps links whose
                        // parent plan period is the record's plan period.
                        ConditionClause periodClause = new ConditionClause();
                        periodClause.SetPath(new PriteTra.Expression.Path(new PathSegment[] { FieldDefinition.MunicipalityColumn, Fies.Organizations.AccountInfo.PlanPeriodMoLinksKey }));
                            periodClause.SetSource("FIES.PLAN_PERIOD_MO_LINK");
                            periodClause.Condition = new CommandParameter(new PriteTra.Expression.Path(Fies.PlanPeriodMoLinks.PlanPeriodMoLinkEntity.ParentPlanPeriodField), new ItemReference(tpCost.PlanPeriod, null));
                        conditions.Add(periodClause);
                        // Departments must have type 0. Two further conditions compare the
                        // FapFunding column and the parameterized attribute with null, passing
                        // true as the third argument.
                        conditions.Add(new CommandParameter(new PriteTra.Expression.Path(FieldDefinition.DepartmentTypeColumn), new ValueExpression(0)));
                        conditions.Add(new CommandParameter(new PriteTra.Expression.Path(FieldDefinition.FapFundingColumn), new ValueExpression(null), true));
                        conditions.Add(new CommandParameter(fundingAttribute, new ValueExpression(null), true));
                        EntityChange loadTree = new EntityChange(FieldDefinition.FapFundingColumn);
                        loadTree.Add(new PriteTra.Expression.Path(new PathSegment[] { fundingAttribute, new AttributeName("Value") }));
                        EntityRequest departmentRequest = new EntityRequest("FIES.MO_DEPARTMENT", conditions);
                        departmentRequest.SetAttributes(loadTree);
                        // Each department returned gets one calculation row with its population
                        // and the attribute's Value. That Value is unboxed as decimal, so it must
                        // be present.
                        foreach (FieldDefinition moDepartment in departmentRequest.Execute()) {
                            FundingRow row = (FundingRow)tpCost.TpCostFapCalculationList.AddNew();
                            row.MoDepartment = moDepartment;
                            row.PopulationSize.SetValue(moDepartment.PeopleCount.Value);
                            row.ValueSum.SetValue((decimal)moDepartment.GetFieldValue(new PriteTra.Expression.Path(new PathSegment[] { fundingAttribute, new AttributeName("Value") })));
                        }
                        break;
                    }
                    case "FIES.PLAN_SECTION": {
                        SectionEntity ffc1 = (SectionEntity)Plan;
                            // After the parameter sections are loaded, a section whose
                            // SectionDependType is 0 gets VisibilityFlags 15.
                            ffc1.SetLoadTree(new EntityChange(SectionEntity.PlanParametrSectionsKey));
                            ffc1.Load(false);
                        if (ffc1.SectionDependType().AsInt() == 0) {
                            ffc1.VisibilityFlags().SetValue(15);
                        }
                        break;
                    }
                }
            }
            else if (Moment == ActionMode.AfterCommit && Process.Object is PlanEntity) {
                // After commit, the object's type is checked first, and the name comes from
                // GetDataName rather than from the description used before saving.
                PlanEntity Fl = (PlanEntity)Process.Object;
                switch (Fl.GetDataName()) {
                    // Committing any of these entities notifies each scheme from the Commands2
                    // holder whose InitNotifyEntity is non-null. Each such scheme receives a
                    // CUSTOM_NOTIFY_ENTITIES process built around the committed entity.
                    case "FIES.SECTION_DEPEND_SETTINGS":
                    case "FIES.PLAN_PARAMETER":
                    case "FIES.PLAN_SECTION":
                    case "FIES.PARAMETER_GROUP":
                    case "FIES.PLAN_LIMIT_TYPE":
                    case "FIES.SMO":
                    case "VCLib.VALIDATION_CONDITION":
                        Scheme[] dt;
                        dt = saveCommand.GetHolder<Commands2>().GetSchemes();
                        for (int i = 0; i < dt.Length; i++) {
                            var p = dt[i];
                            if (!(p.InitNotifyEntity() is null)) {
                                // A new process is created for each scheme, so no two schemes
                                // receive the same process object.
                                VCLib.Common.Process custom_process = new VCLib.Common.Process("CUSTOM_NOTIFY_ENTITIES", Fl);
                                p.AfterProcess(custom_process);
                            }
                        }
                        break;
                }
            }
        }
    }
}

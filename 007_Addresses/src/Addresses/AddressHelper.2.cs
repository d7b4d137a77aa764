using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;

namespace Addresses {
    internal partial class AddressHelper : ProcessBase {
        ///<summary>Обрабатывает момент выполнения процесса для сущностей планирования</summary>
        ///<param name="Moment">Момент обработки</param>
        ///<param name="Process">Обрабатываемый процесс</param>
        ///<param name="Output">Аргументы выполнения и возвращаемые значения</param>
        public override void HandleProcess(ActionMode Moment, VCLib.Common.Process Process, VCLib.Common.ProcessOutput Output) {
            if (Moment == ActionMode.BeforeSave) {
                PlanEntity Plan = (PlanEntity)Process.Object;
                // A past record of a dictionary based on FIES.DICTIONARY_BASE gets today's date as
                // its end date when it is saved.
                if (!(Plan.Description.Ancestor() is null) && Plan.Description.Ancestor().Name == "FIES.DICTIONARY_BASE" && Plan.IsPast()) {
                    Plan.SetValue((ColumnRef)DictionaryBaseColumns.EndDate, DateTime.Now.Date);
                }
                switch (Plan.Description.Name) {
                    case "FIES.PLAN_NOTE": {
                        PlanNote pn = (PlanNote)Plan;
                        // A comment that has a value but is empty is stored as an empty string. A
                        // new note first gets its id reset, and the save is then queued as a
                        // create command.
                        if (((EntityField)pn.Comment()).HasValue() && pn.Comment().IsEmpty()) {
                            pn.Comment().SetString(string.Empty);
                            if (((PlanEntity)pn).IsNew)
                                ((PlanEntity)pn).ResetId();
                            Process.Add(EntityCommands.SaveCreate((PlanEntity)pn));
                        }
                        break;
                    }
                    case "FIES.PLAN_REQUEST":
                    case "FIES.PLAN_REQUEST_MAIN":
                    case "FIES.PLAN_REQUEST_CORRECT": {
                        // Value saves passed in by the caller are moved into the transaction
                        // process, so they are committed together with the request.
                        List<VCLib.Common.Process> VSProcessess = Process.GetParameter("VALUES_SAVE_PROCESSES") as List<VCLib.Common.Process>;
                        if (VSProcessess != null) {
                            VCLib.Common.Process TransactionProcess = Process.GetTransactionProcess(true);
                            foreach (VCLib.Common.Process P in VSProcessess) {
                                TransactionProcess.Add(P);
                            }
                        }
                        PlanItem request = (PlanItem)Process.Object;
                        ((PlanEntity)request).SetLoadTree(new EntityChange(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Period, PlanColumns.Details })));
                        ((PlanEntity)request).Load(false);
                        object SendPlanRequestValue = Process.GetParameterValue("SendPlanRequest");
                        object TFOMSSendPlanRequestValue = Process.GetParameterValue("TFOMSSendPlanRequest");
                        bool SendPlanRequest = SendPlanRequestValue != null && (bool)SendPlanRequestValue;
                        // When a request is sent, it gets today's document date and the exact send
                        // time. Items not already in status 2 are set to status 1.
                        if (SendPlanRequest) {
                            DateTime Now = SessionContext.GetCurrentTime();
                            request.DocumentDate().SetDate(Now.Date);
                            request.SentAt().SetDate(Now);
                            ((PlanEntity)request).SetLoadTree(new EntityChange(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Items, EntityKey.StatusColumn })));
                            ((PlanEntity)request).Refresh(false, true);
                            foreach (EntityKey pi in ((PlanRequestBase)request).Items()) {
                                if (pi.Status().GetInt() != 2) {
                                    pi.Status().SetInt(1);
                                }
                            }
                        }
                        // The other send path also checks that every filled amount equals the
                        // total of its month values, and aborts the save if one does not.
                        if (TFOMSSendPlanRequestValue != null && (bool)TFOMSSendPlanRequestValue) {
                            DateTime Now = SessionContext.GetCurrentTime();
                            request.DocumentDate().SetDate(Now.Date);
                            request.SentAt().SetDate(Now);
                            ((PlanEntity)request).SetLoadTree(new EntityChange(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.StatusColumn })));
                            ((PlanEntity)request).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.MonthValuesColumn, ColumnRef.All }));
                            ((PlanEntity)request).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.SectionColumn }));
                            EntityChange monthBranch = ((PlanEntity)request).LoadTree().AddBranch(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.MonthValuesColumn }));
                            EntityChange smoBranch = ((PlanEntity)request).LoadTree().AddBranch(new PriteTra.Expression.Path(new PathSegment[] { PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.SmoValuesColumn, EstimateSet.MonthValuesColumn }));
                            // Each month column is loaded for both the record's month values and
                            // its insurer month values.
                            foreach (AttributeName Fk in ColumnCatalog.GetMonthColumns()) {
                                monthBranch.AddColumn((ColumnRef)Fk);
                                smoBranch.AddColumn((ColumnRef)Fk);
                            }
                            ((PlanEntity)request).Refresh(false, true);
                            foreach (EntityKey pi in ((PlanRequestBase)request).Items()) {
                                foreach (CandidateRecord pv in pi.Records()) {
                                    if (!((EntityField)pv.Amount()).IsNull()) {
                                        if (!(pv.MonthValues() is null) && pv.Amount().GetDecimal() != pv.MonthValues().Total()) {
                                            Process.Abort(ExpressionFactory.ChoosePeriodMessage("Все суммы по месяцам должны совпадать с годовыми значениями!", "Все суммы по кварталам должны совпадать с годовыми значениями!", "Все суммы по периодам должны совпадать с годовыми значениями!"));
                                        }
                                        // Record statuses are raised here only when the first send
                                        // flag did not already handle this request.
                                        if (!SendPlanRequest && pv.Status().GetInt() != 2) {
                                            pv.Status().SetInt(1);
                                        }
                                    }
                                }
                            }
                        }
                        break;
                    }
                    case "FIES.PLAN_ITEM_MONTH_VALUES_SMO": {
                        // Nothing is done when every month is empty. Otherwise the months are
                        // added up and the sum is written to the parent estimate's coefficient;
                        // for example, 10, 20 and 30 store 60.
                        IEnumerable<AttributeName> months = ColumnCatalog.GetMonthColumns();
                        bool notNullCost = false;
                        foreach (AttributeName month in months) {
                            if (Plan.Fields()[month].HasValue()) {
                                notNullCost = true;
                                break;
                            }
                        }
                        if (!notNullCost)
                            break;
                        Plan.SetLoadTree(new EntityChange());
                        Plan.LoadTree().AddColumn((ColumnRef)SmoMonthValues.Estimate);
                        foreach (AttributeName month in months) {
                            Plan.LoadTree().AddColumn((ColumnRef)month);
                        }
                        Plan.Load(false);
                        decimal total = 0;
                        foreach (AttributeName month in months) {
                            total += (decimal)Plan.GetValue((ColumnRef)month);
                        }
                        Plan.SetPathValue(new PriteTra.Expression.Path(new PathSegment[] { SmoMonthValues.Estimate, EstimateSet.CoefficientColumn }), total);
                        break;
                    }
                    case "FIES.MEETING_PROTOCOL_ON_REQUEST": {
                        MeetingProtocolOnRequest MP = (MeetingProtocolOnRequest)Plan;
                        ((PlanEntity)MP).SetLoadTree(new EntityChange((ColumnRef)MeetingProtocol.DepartmentsColumn));
                        ((PlanEntity)MP).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.Departments, ProtocolDepartment.RequestColumn, PlanRequestBase.OrganizationColumn }));
                        ((PlanEntity)MP).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.Departments, ProtocolDepartment.RequestColumn, PlanItem.StatusColumn }));
                        ((PlanEntity)MP).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.Departments, ProtocolDepartment.ResolveItems, ColumnRef.All }));
                        PathCollection MRmic = ExpressionFactory.BuildPathList("FIES.MEETING_RESOLVE", false, ExpressionFactory.ParseMode.Default);
                        foreach (PathSegment mmic in (ExpressionList)MRmic) {
                            ((PlanEntity)MP).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { MeetingProtocolOnRequest.Departments, ProtocolDepartment.ResolveItems, mmic }));
                        }
                        ((PlanEntity)MP).Load(false);
                        // Distribution by insurer runs only when it is explicitly switched on.
                        // Mode 0 hands the departments' requests to InvokeProcess and ends
                        // handling; any mode other than 0 or 1 does nothing.
                        if (((EntityField)((MeetingProtocol)MP).DistributeBySmo()).IsNull() || !((MeetingProtocol)MP).DistributeBySmo().GetBool())
                            break;
                        if (PlanningSettings.Current().Distribution().Mode().GetInt() == 0) {
                            InvokeProcess(Process, MP.Departments().OfType<ProtocolDepartment>().Select<ProtocolDepartment, PlanItem>(EntitySelectors.Instance.ExtractKey).ToList());
                            return;
                        }
                        if (PlanningSettings.Current().Distribution().Mode().GetInt() != 1)
                            break;
                        foreach (ProtocolDepartment department in MP.Departments()) {
                            // Each department uses its own indexer, because the coefficient key
                            // order is kept on it.
                            ListIndexer indexer = new ListIndexer();
                            if (department.Resolutions().Count == 0)
                                continue;
                            // Only requests in internal state 5 are distributed. Any other request
                            // is passed to ProcessRequest.
                            if (department.Request().InternalState().GetInt() != 5) {
                                ProcessRequest(Process, department.Request());
                                continue;
                            }
                            IEnumerable<AttributeName> months = ColumnCatalog.GetMonthColumns();
                            Dictionary<LookupKey, Tuple<decimal, List<EntityKey>>> departmentLimits = new Dictionary<LookupKey, Tuple<decimal, List<EntityKey>>>();
                            Dictionary<GroupKey, Tuple<LookupKey, decimal>> resolutionGroups = new Dictionary<GroupKey, Tuple<LookupKey, decimal>>();
                            PathCollection itemKeys = ExpressionFactory.BuildPathList("FIES.PLAN_ITEM", false, ExpressionFactory.ParseMode.Default);
                            DateTime dt = SessionContext.GetCurrentTime();
                            // Each department gets one automatic correction request in state 5,
                            // dated now, using a copy of the source request's period.
                            CorrectionRequest mri = PlanEntity.Create("FIES.PLAN_REQUEST_CORRECT", true) as CorrectionRequest;
                            mri.IsAutomatic().SetInt(1);
                            ((PlanItem)mri).DocumentDate().SetDate(dt.Date);
                            ((PlanItem)mri).SentAt().SetDate(dt);
                            ((PlanItem)mri).State().SetInt(5);
                            ((PlanItem)mri).InternalState().SetInt(5);
                            ((PlanRequestBase)mri).SetPeriod(((PlanEntity)((PlanRequestBase)department.Request()).Period()).Clone((ExecutionCallback)null) as DataSession);
                            // Resolutions are grouped by their key values. The amount stays that
                            // of the first resolution in a group, while the resolution used as the
                            // limit key is replaced by each later one, so the last one is used.
                            foreach (PlanEntity resolution in department.Resolutions()) {
                                LookupKey resolutionKey = (LookupKey)(object)resolution;
                                GroupKey groupKey = new GroupKey((IEnumerable<object>)ExpressionFactory.FlattenValues((object[])((PriteTra.Expression.Lexem)MRmic).Evaluate(resolutionKey, (Hashtable)null), ExpressionFactory.FlattenMode.Recursive));
                                if (!resolutionGroups.TryGetValue(groupKey, out Tuple<LookupKey, decimal> groupEntry)) {
                                    groupEntry = new Tuple<LookupKey, decimal>(resolutionKey, resolutionKey.Amount().GetDecimal());
                                    resolutionGroups.Add(groupKey, groupEntry);
                                } else {
                                    resolutionGroups[groupKey] = new Tuple<LookupKey, decimal>(resolutionKey, groupEntry.Item2);
                                }
                            }
                            foreach (PriteTra.Expression.Path keyPath in (ExpressionList)itemKeys) {
                                ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, keyPath }));
                            }
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.OrganizationColumn }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Period }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, ColumnRef.All }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.AmountColumn, ColumnRef.All }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.MonthValuesColumn }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.SmoValuesColumn, EstimateSet.MonthValuesColumn }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.SmoValuesColumn, EstimateSet.SmoColumn }));
                            ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.SmoValuesColumn, EstimateSet.CoefficientColumn }));
                            foreach (AttributeName New in ExpressionFactory.GetMonthAttributes()) {
                                ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.MonthValuesColumn, New }));
                                ((PlanEntity)department).LoadTree().Add(new PriteTra.Expression.Path(new PathSegment[] { ProtocolDepartment.RequestColumn, PlanRequestBase.Items, EntityKey.RecordsColumn, CandidateRecord.SmoValuesColumn, EstimateSet.MonthValuesColumn, New }));
                            }
                            ((PlanEntity)department).Load(false);
                            // For a correction request, flagged items are left out of the
                            // distribution and are copied unchanged later.
                            IEnumerable<Tuple<EntityKey, bool>> requestItems = null;
                            IEnumerable<EntityKey> items;
                            if (department.Request() is CorrectionRequest) {
                                requestItems = GetRequestItems(department.Request());
                                items = requestItems.Where(EntitySelectors.Instance.IsNotFlagged2).Select<Tuple<EntityKey, bool>, EntityKey>(EntitySelectors.Instance.SelectFirstListItem);
                            } else {
                                items = ((PlanRequestBase)department.Request()).Items().OfType<EntityKey>();
                            }
                            Dictionary<GroupKey, decimal[]> coefData = ExpressionFactory.BuildCoefficientTable(((PlanRequestBase)department.Request()).Organization(), ((PlanRequestBase)department.Request()).Period(), ExpressionFactory.GetPeriodKind((PlanRequestBase)department.Request()));
                            // The insurers are the distinct first key values in the coefficient
                            // table.
                            List<EntityRecord> smos = coefData.Keys.Select<GroupKey, object>(EntitySelectors.Instance.GetFirstListItem).Distinct().Select<object, EntityRecord>(EntitySelectors.Instance.ResolveEntity).ToList();
                            indexer.Items = ExpressionFactory.BuildPathList("FIES.SMO_COEF_MONTH_VALUES", false, ExpressionFactory.ParseMode.Default);
                            foreach (EntityKey item in items) {
                                object[] itemValues = ExpressionFactory.FlattenValues((object[])((PriteTra.Expression.Lexem)itemKeys).Evaluate(item, (Hashtable)null), ExpressionFactory.FlattenMode.Recursive);
                                foreach (KeyValuePair<GroupKey, Tuple<LookupKey, decimal>> group in resolutionGroups) {
                                    int valueIndex = 0;
                                    bool matches = true;
                                    // A null part of a group key matches any item value; the index
                                    // still moves on, so the remaining parts stay aligned with the
                                    // item's flattened values.
                                    foreach (object keyValue in (List<object>)group.Key.Values()) {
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
                                        // An item can match several groups. Each group's
                                        // resolution collects every matching item, and a group
                                        // amount is taken only when the entry is first created.
                                        if (!departmentLimits.TryGetValue(group.Value.Item1, out Tuple<decimal, List<EntityKey>> limit)) {
                                            limit = new Tuple<decimal, List<EntityKey>>(group.Value.Item2, new List<EntityKey>());
                                            departmentLimits.Add(group.Value.Item1, limit);
                                        }
                                        limit.Item2.Add(item);
                                    }
                                }
                            }
                            // Limits are handled in the order given by CountItems. Since records
                            // are marked as processed as they are scaled, this order decides which
                            // limit scales a record that is shared between limits.
                            foreach (KeyValuePair<LookupKey, Tuple<decimal, List<EntityKey>>> limitEntry in departmentLimits.OrderBy<KeyValuePair<LookupKey, Tuple<decimal, List<EntityKey>>>, int>(EntitySelectors.Instance.CountItems)) {
                                KeyMatchContext keyContext = new KeyMatchContext();
                                keyContext.itemContext = indexer;
                                keyContext.targetEntry = limitEntry;
                                List<CandidateRecord> records = new List<CandidateRecord>();
                                foreach (EntityKey limitItem in keyContext.targetEntry.Value.Item2) {
                                    // Only the first record of each item that has not yet been
                                    // matched takes part in this limit.
                                    CandidateRecord record = limitItem.Records().OfType<CandidateRecord>().FirstOrDefault(keyContext.IsUnmatchedKey);
                                    if (!(record is null)) {
                                        records.Add(record);
                                    }
                                }
                                // A limit with no free records is skipped and leaves its items
                                // unchanged.
                                if (records.Count == 0)
                                    continue;
                                // The amounts are scaled so that the limit is met once the amount
                                // not covered by these records is taken away. For example, a group
                                // amount of 100, a record sum of 80 and a key limit of 150 give a
                                // remainder of 20, a target of 130 and a ratio of 1.625.
                                decimal limitAmount = keyContext.targetEntry.Value.Item1;
                                decimal keyLimit = keyContext.targetEntry.Key.Limit().GetDecimal();
                                decimal recordsSum = records.Sum(EntitySelectors.Instance.GetAmount);
                                decimal remainder = limitAmount - recordsSum;
                                decimal targetSum = keyLimit - remainder;
                                // When the records already add up to the target, nothing is scaled
                                // and no month or insurer values are touched; the records are
                                // still marked as processed below.
                                if (recordsSum != targetSum) {
                                    decimal ratio = targetSum / recordsSum;
                                    decimal floor = 0;
                                    foreach (CandidateRecord current in records) {
                                        ZipMismatchContext recordContext = new ZipMismatchContext();
                                        recordContext.keyContext = keyContext;
                                        recordContext.session = current;
                                        CandidateRecord pv = recordContext.session;
                                        // Only positive amounts are rescaled; the old amount is
                                        // kept in OriginalAmount so the source record can be put
                                        // back after its scaled copy is placed in the correction
                                        // request. Zero or negative amounts go to the else branch,
                                        // which clears the month and insurer values instead.
                                        if (pv.Amount().GetDecimal() > 0) {
                                            pv.OriginalAmount = pv.Amount().GetDecimal();
                                            DecimalField amountField = pv.Amount();
                                            amountField.SetDecimal(amountField.GetDecimal() * ratio);
                                            if (!(pv.Section().AccuracyExpression() is null)) {
                                                object acc = pv.Section().AccuracyExpression().Evaluate(pv, (Hashtable)null);
                                                if (acc is int && (int)acc >= 0) {
                                                    // Rounding carries its error forward, so the rounded
                                                    // amounts still add up to the scaled total. With
                                                    // accuracy 0 and two amounts of 10.4: the first
                                                    // becomes 10 and carries 0.4; the second becomes 10
                                                    // and the carry grows to 0.8, which rounds to 1, so
                                                    // it becomes 11 and the carry left is -0.2.
                                                    decimal roundedValue = Math.Round(pv.Amount().GetDecimal(), (int)acc, MidpointRounding.AwayFromZero);
                                                    floor += pv.Amount().GetDecimal() - roundedValue;
                                                    pv.Amount().SetDecimal(roundedValue);
                                                    decimal floorRounded = Math.Round(floor, (int)acc, MidpointRounding.AwayFromZero);
                                                    // A carry is never added to an amount that rounded
                                                    // to zero if that would make it negative; it waits
                                                    // for the next record.
                                                    if (floorRounded != 0 && (pv.Amount().GetDecimal() != 0 || floorRounded >= 0)) {
                                                        floor -= floorRounded;
                                                        DecimalField correctedField = pv.Amount();
                                                        correctedField.SetDecimal(correctedField.GetDecimal() + floorRounded);
                                                    }
                                                }
                                            }
                                            decimal quarterSum = 0;
                                            foreach (AttributeName Fk in ExpressionFactory.GetMonthAttributes()) {
                                                quarterSum += (decimal)((PlanEntity)pv.MonthValues()).GetValue((ColumnRef)Fk);
                                            }
                                            // When there is no positive monthly split to follow,
                                            // each month is set to one and marked as a
                                            // placeholder, so the amount is spread evenly. For
                                            // example, 1200 over 12 month columns gives 100 each.
                                            if (quarterSum <= 0) {
                                                foreach (AttributeName Fk in ExpressionFactory.GetMonthAttributes()) {
                                                    ((PlanEntity)pv.MonthValues()).SetValue((ColumnRef)Fk, decimal.One);
                                                }
                                                pv.MonthValues().IsPlaceholder = true;
                                                // With placeholder ones, the divisor is the number
                                                // of month columns, because each month holds 1.
                                                quarterSum = ExpressionFactory.GetMonthAttributes().Count;
                                            }
                                            decimal quarterRatio = pv.Amount().GetDecimal() / quarterSum;
                                            decimal monthFloor = 0;
                                            bool roundValue = false;
                                            int accuracy = 0;
                                            if (!(pv.Section().AccuracyExpression() is null)) {
                                                object acc = pv.Section().AccuracyExpression().Evaluate(pv, (Hashtable)null);
                                                if (acc is int && (int)acc >= 0) {
                                                    roundValue = true;
                                                    accuracy = (int)acc;
                                                }
                                            }
                                            foreach (AttributeName Fk in ExpressionFactory.GetMonthAttributes()) {
                                                decimal value = (decimal)((PlanEntity)pv.MonthValues()).GetValue((ColumnRef)Fk);
                                                if (value > 0) {
                                                    // The value before rescaling is kept so it can be
                                                    // restored on the source record after the copy is
                                                    // made. A placeholder stores zero, so the even split
                                                    // is not written back.
                                                    pv.MonthValues().PreviousValues[(ColumnRef)Fk] = pv.MonthValues().IsPlaceholder ? decimal.Zero : value;
                                                    value *= quarterRatio;
                                                    if (roundValue) {
                                                        decimal roundedValue = Math.Round(value, accuracy, MidpointRounding.AwayFromZero);
                                                        // This is the same carried rounding as for the
                                                        // amounts, applied across months, so the months
                                                        // still add up to the rounded amount.
                                                        monthFloor += value - roundedValue;
                                                        value = roundedValue;
                                                        decimal floorRounded = Math.Round(monthFloor, accuracy, MidpointRounding.AwayFromZero);
                                                        if (floorRounded != 0 && (value != 0 || floorRounded >= 0)) {
                                                            monthFloor -= floorRounded;
                                                            value += floorRounded;
                                                        }
                                                    }
                                                    ((PlanEntity)pv.MonthValues()).SetValue((ColumnRef)Fk, value);
                                                }
                                            }
                                            // Only coefficient keys that do not conflict with this
                                            // record are kept. The filter depends on
                                            // recordContext, so it is created once for each
                                            // record.
                                            IEnumerable<GroupKey> matchingKeys = coefData.Keys.Where(recordContext.HasNoMismatch);
                                            int monthIndex = 0;
                                            foreach (AttributeName month in months) {
                                                decimal[] vcValues = new decimal[smos.Count];
                                                EstimateSet[] pvs = new EstimateSet[smos.Count];
                                                int j = 0;
                                                if (!(pv.MonthValues() is null)) {
                                                    decimal sum = (decimal)((PlanEntity)pv.MonthValues()).GetValue((ColumnRef)month);
                                                    // Coefficients are read as percentages of the month
                                                    // total. For example, a month of 1000 and a
                                                    // coefficient of 35 give a share of 350.
                                                    decimal percent = sum / 100;
                                                    foreach (EntityRecord smo in smos) {
                                                        PrimaryKeyFilter smoFilter = new PrimaryKeyFilter();
                                                        smoFilter.entity = smo;
                                                        EstimateSet pv3 = pv.SmoValues().OfType<EstimateSet>().FirstOrDefault(smoFilter.HasSameName);
                                                        if (pv3 is null) {
                                                            pv3 = PlanEntity.Create("FIES.PLAN_VALUE_SMO", true) as EstimateSet;
                                                            ((PlanEntity)pv3).ResetId();
                                                            pv3.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as SmoMonthValues);
                                                            ((PlanEntity)pv3.MonthValues()).ResetId();
                                                            pv.NewSmoValues.Add(pv3);
                                                        }
                                                        // Among the matching keys for this insurer, the key
                                                        // ordered highest on each indexed key part, from the
                                                        // first part to the last, is taken as the best
                                                        // match.
                                                        IOrderedEnumerable<GroupKey> orderedKeys = matchingKeys.Where(smoFilter.PrimaryKeyMatches).OrderByDescending<GroupKey, object>(recordContext.keyContext.itemContext.SelectByIndex);
                                                        for (int keyIndex = ((ExpressionList)recordContext.keyContext.itemContext.Items).Count - 1; keyIndex > 0; keyIndex--) {
                                                            IndexAccessor accessor = new IndexAccessor();
                                                            accessor.index = keyIndex;
                                                            orderedKeys = orderedKeys.ThenByDescending<GroupKey, object>(accessor.ItemAt);
                                                        }
                                                        GroupKey bestKey = orderedKeys.FirstOrDefault();
                                                        if (!(bestKey is null)) {
                                                            decimal coef = coefData[bestKey][monthIndex];
                                                            decimal share = coef * percent;
                                                            if (!pv.Section().AccuracyField().IsEmpty()) {
                                                                object digits = pv.Section().AccuracyExpression().Evaluate(pv, (Hashtable)null);
                                                                if (digits is int) {
                                                                    share = Math.Round(share, (int)digits, MidpointRounding.AwayFromZero);
                                                                }
                                                            }
                                                            // A share never goes above what is left of the month
                                                            // total, so the shares cannot add up to more than
                                                            // the month.
                                                            if (share > sum) {
                                                                share = sum;
                                                            }
                                                            // Existing insurer rows keep their old month value
                                                            // so the source can be restored after copying. New
                                                            // rows have nothing to restore.
                                                            if (!((PlanEntity)pv3).IsNew) {
                                                                pv3.MonthValues().OldValues[(ColumnRef)month] = (decimal)((PlanEntity)pv3.MonthValues()).GetValue((ColumnRef)month);
                                                            }
                                                            ((PlanEntity)pv3.MonthValues()).SetValue((ColumnRef)month, share);
                                                            // The month total is reduced by each share, so that
                                                            // what remains after the loop is the part left over
                                                            // by rounding.
                                                            sum -= share;
                                                            vcValues[j] = coef;
                                                            pvs[j++] = pv3;
                                                        }
                                                    }
                                                    // The slots are sorted by coefficient in ascending
                                                    // order, with their insurer rows moved alongside.
                                                    // The leftover is then handed out one unit at a
                                                    // time, starting from the highest coefficient and
                                                    // wrapping round. Slots with no matching key keep a
                                                    // null row and are skipped, but each still uses up
                                                    // one unit of the leftover.
                                                    Array.Sort(vcValues, pvs);
                                                    j = -1;
                                                    // Each pass adds one whole unit while any positive
                                                    // leftover remains, so a fractional leftover also
                                                    // adds a full unit.
                                                    while (sum-- > 0) {
                                                        if (j < 0) {
                                                            j = vcValues.Length - 1;
                                                        }
                                                        EstimateSet target = pvs[j--];
                                                        if (!(target is null)) {
                                                            decimal targetValue = (decimal)((PlanEntity)target.MonthValues()).GetValue((ColumnRef)month);
                                                            ((PlanEntity)target.MonthValues()).SetValue((ColumnRef)month, targetValue + decimal.One);
                                                        }
                                                    }
                                                }
                                                // The month index must advance for every month,
                                                // because it selects the column in each coefficient
                                                // row.
                                                monthIndex++;
                                            }
                                        } else {
                                            // For an amount that is not positive, each month is
                                            // saved and then zeroed, and every insurer row is
                                            // zeroed too. Missing insurer rows are created, and
                                            // the new rows are kept in NewSmoValues.
                                            foreach (AttributeName month in months) {
                                                pv.MonthValues().PreviousValues[(ColumnRef)month] = (decimal)((PlanEntity)pv.MonthValues()).GetValue((ColumnRef)month);
                                                ((PlanEntity)pv.MonthValues()).SetValue((ColumnRef)month, decimal.Zero);
                                                foreach (EntityRecord smo in smos) {
                                                    NameMatchFilter smoFilter = new NameMatchFilter();
                                                    smoFilter.name = smo;
                                                    EstimateSet pv3 = pv.SmoValues().OfType<EstimateSet>().FirstOrDefault(smoFilter.NameEquals);
                                                    if (pv3 is null) {
                                                        pv3 = new EstimateSet();
                                                        pv3.SetRecord(((PlanEntity)pv).Clone((ExecutionCallback)null) as CandidateRecord);
                                                        pv3.SetMonthValues(new SmoMonthValues());
                                                        pv3.SetSmo(((PlanEntity)smoFilter.name).Clone((ExecutionCallback)null) as EntityRecord);
                                                        pv.NewSmoValues.Add(pv3);
                                                    } else {
                                                        pv3.MonthValues().OldValues[(ColumnRef)month] = (decimal)((PlanEntity)pv3.MonthValues()).GetValue((ColumnRef)month);
                                                    }
                                                    ((PlanEntity)pv3.MonthValues()).SetValue((ColumnRef)month, decimal.Zero);
                                                }
                                            }
                                        }
                                    }
                                }
                                // Marking the records as processed keeps later limits, which may
                                // share these items, from rescaling the same records again.
                                foreach (CandidateRecord processed in records) {
                                    processed.IsProcessed = true;
                                }
                            }
                            // Each item is copied into the automatic correction request with
                            // status 2 and its adjusted values. The source record is then put back
                            // to its saved amounts and marked as unchanged, so only the copy
                            // carries the correction.
                            foreach (EntityKey source in items) {
                                EntityKey copy = ((PlanRequestBase)mri).Items().AddNew() as EntityKey;
                                copy.Status().SetInt(2);
                                foreach (CandidateRecord sourceRecord in source.Records()) {
                                    CandidateRecord copyRecord = copy.Records().AddNew() as CandidateRecord;
                                    copyRecord.SetSection(((PlanEntity)sourceRecord.Section()).Clone((ExecutionCallback)null) as EstimateStatus);
                                    copyRecord.Status().SetInt(2);
                                    copyRecord.Amount().SetDecimal(sourceRecord.Amount().GetDecimal());
                                    // OriginalAmount is above -1 only when it was set during the
                                    // rescaling above.
                                    if (sourceRecord.OriginalAmount > decimal.MinusOne) {
                                        sourceRecord.Amount().SetDecimal(sourceRecord.OriginalAmount);
                                        ((EntityField)sourceRecord.Amount()).SetChanged(false);
                                    }
                                    // Month and insurer values are copied only for sections that
                                    // have monthly distribution enabled.
                                    if (!((EntityField)sourceRecord.Section().MonthlyDistribution()).IsNull() && sourceRecord.Section().MonthlyDistribution().GetBool()) {
                                        copyRecord.SetMonthValues((MonthValuesEntity)(object)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                        foreach (AttributeName Fk in ExpressionFactory.GetMonthAttributes()) {
                                            ((PlanEntity)copyRecord.MonthValues()).SetValue((ColumnRef)Fk, ((PlanEntity)sourceRecord.MonthValues()).GetValue((ColumnRef)Fk));
                                            // Month values that were rescaled get their earlier
                                            // value back, and the cell is marked as unchanged.
                                            if (sourceRecord.MonthValues().PreviousValues.TryGetValue((ColumnRef)Fk, out decimal vv)) {
                                                ((PlanEntity)sourceRecord.MonthValues()).SetValue((ColumnRef)Fk, vv);
                                                (((PriteTra.Expression.Lexem)Fk).Evaluate(sourceRecord.MonthValues(), (Hashtable)null) as ValueCell).SetChanged(false);
                                            }
                                            foreach (EntityRecord smo in smos) {
                                                NameEqualityFilter smoFilter = new NameEqualityFilter();
                                                smoFilter.label = smo;
                                                // Insurer rows created during the distribution exist
                                                // only in NewSmoValues, so the lookup looks there as
                                                // well as in the saved rows.
                                                EstimateSet sourceEstimate = sourceRecord.SmoValues().OfType<EstimateSet>().Union(sourceRecord.NewSmoValues).FirstOrDefault(smoFilter.LabelEquals);
                                                EstimateSet copyEstimate = copyRecord.SmoValues().OfType<EstimateSet>().FirstOrDefault(smoFilter.LabelMatches);
                                                if (copyEstimate is null) {
                                                    copyEstimate = copyRecord.SmoValues().AddNew() as EstimateSet;
                                                    copyEstimate.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as SmoMonthValues);
                                                    copyEstimate.SetSmo(((PlanEntity)smoFilter.label).Clone((ExecutionCallback)null) as EntityRecord);
                                                    copyEstimate.SetSection((PlanSection)null);
                                                    copyEstimate.Coefficient().SetDecimal(sourceEstimate.Coefficient().GetDecimal());
                                                }
                                                ((PlanEntity)copyEstimate.MonthValues()).SetValue((ColumnRef)Fk, ((PlanEntity)sourceEstimate.MonthValues()).GetValue((ColumnRef)Fk));
                                                // The earlier insurer value is restored when one was
                                                // recorded; every insurer cell is then marked as
                                                // unchanged either way.
                                                if (sourceEstimate.MonthValues().OldValues.TryGetValue((ColumnRef)Fk, out decimal vv2)) {
                                                    ((PlanEntity)sourceEstimate.MonthValues()).SetValue((ColumnRef)Fk, vv2);
                                                }
                                                (((PriteTra.Expression.Lexem)Fk).Evaluate(sourceEstimate.MonthValues(), (Hashtable)null) as ValueCell).SetChanged(false);
                                            }
                                        }
                                    }
                                    // The temporary distribution state is cleared, so that a later
                                    // save of the same record starts from a clean state.
                                    sourceRecord.NewSmoValues.Clear();
                                    foreach (EstimateSet pvs in sourceRecord.SmoValues().Cast<EstimateSet>()) {
                                        pvs.MonthValues().OldValues.Clear();
                                    }
                                    if (!(sourceRecord.MonthValues() is null)) {
                                        sourceRecord.MonthValues().IsPlaceholder = false;
                                    }
                                }
                                foreach (PriteTra.Expression.Path p in (ExpressionList)itemKeys) {
                                    ((PlanEntity)copy).SetPathValue(p, ((PlanEntity)source).GetPathValue(p));
                                }
                                ((PlanRequestBase)mri).Items().Add((PlanEntity)copy);
                            }
                            // Flagged items from a correction request are copied as they are,
                            // keeping their own statuses and values, without any rescaling.
                            if (requestItems != null) {
                                foreach (EntityKey source in requestItems.Where(EntitySelectors.Instance.GetFlag).Select<Tuple<EntityKey, bool>, EntityKey>(EntitySelectors.Instance.GetKey)) {
                                    EntityKey copy = ((PlanRequestBase)mri).Items().AddNew() as EntityKey;
                                    copy.Status().SetInt(source.Status().GetInt());
                                    foreach (CandidateRecord sourceRecord in source.Records()) {
                                        CandidateRecord copyRecord = copy.Records().AddNew() as CandidateRecord;
                                        copyRecord.SetSection(((PlanEntity)sourceRecord.Section()).Clone((ExecutionCallback)null) as EstimateStatus);
                                        copyRecord.Status().SetInt(sourceRecord.Status().GetInt());
                                        copyRecord.Amount().SetDecimal(sourceRecord.Amount().GetDecimal());
                                        if (!((EntityField)sourceRecord.Section().MonthlyDistribution()).IsNull() && sourceRecord.Section().MonthlyDistribution().GetBool()) {
                                            copyRecord.SetMonthValues((MonthValuesEntity)(object)PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES", true));
                                            foreach (AttributeName Fk in ExpressionFactory.GetMonthAttributes()) {
                                                ((PlanEntity)copyRecord.MonthValues()).SetValue((ColumnRef)Fk, ((PlanEntity)sourceRecord.MonthValues())?.GetValue((ColumnRef)Fk));
                                                foreach (EntityRecord smo in smos) {
                                                    TitleEqualityFilter smoFilter = new TitleEqualityFilter();
                                                    smoFilter.title = smo;
                                                    EstimateSet sourceEstimate = sourceRecord.SmoValues().OfType<EstimateSet>().Union(sourceRecord.NewSmoValues).FirstOrDefault(smoFilter.TitleEquals);
                                                    if (!(sourceEstimate is null)) {
                                                        EstimateSet copyEstimate = copyRecord.SmoValues().OfType<EstimateSet>().FirstOrDefault(smoFilter.TitleMatches);
                                                        if (copyEstimate is null) {
                                                            copyEstimate = copyRecord.SmoValues().AddNew() as EstimateSet;
                                                            copyEstimate.SetMonthValues(PlanEntity.Create("FIES.PLAN_ITEM_MONTH_VALUES_SMO", true) as SmoMonthValues);
                                                            copyEstimate.SetSmo(((PlanEntity)smoFilter.title).Clone((ExecutionCallback)null) as EntityRecord);
                                                            copyEstimate.SetSection((PlanSection)null);
                                                            copyEstimate.Coefficient().SetDecimal(sourceEstimate.Coefficient().GetDecimal());
                                                        }
                                                        ((PlanEntity)copyEstimate.MonthValues()).SetValue((ColumnRef)Fk, ((PlanEntity)sourceEstimate.MonthValues()).GetValue((ColumnRef)Fk));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    foreach (PriteTra.Expression.Path p in (ExpressionList)itemKeys) {
                                        ((PlanEntity)copy).SetPathValue(p, ((PlanEntity)source).GetPathValue(p));
                                    }
                                    ((PlanRequestBase)mri).Items().Add((PlanEntity)copy);
                                }
                            }
                            // The correction request is saved as part of this process, after the
                            // protocol.
                            Process.Add(RequestCommands.Save((PlanEntity)mri));
                        }
                        break;
                    }
                    case "FIES.PLAN_ITEM": {
                        EntityKey planItem = (EntityKey)Plan;
                        if (((PlanEntity)planItem).IsNew) {
                            // A new plan item takes its code from the region of the request's
                            // organization.
                            planItem.Code().SetString(planItem.Request().Organization().Region().GetCode());
                        }
                        break;
                    }
                    case "FIES.MO_DEPARTMENT":
                        // The modified time is set only when the department has changes.
                        if (Plan.HasChanges(true)) {
                            ((FieldDefinition)Plan).ModifiedTime().SetDate(DateTime.Now);
                        }
                        break;
                    case "FIES.TP_COST": {
                        FundingRecord tpCost = (FundingRecord)Plan;
                        // Funding rows are seeded only when a cost record is first created.
                        if (!((PlanEntity)tpCost).IsNew)
                            break;
                        // The attribute is keyed by this record's funding code. The query picks
                        // the departments linked to the record's period whose department type and
                        // fundings meet the lookup and null conditions, and their value for this
                        // funding becomes the row amount.
                        AttributeName fundingAttribute = new AttributeName("FapFunding", new ExpressionList(new PathSegment[] { new ValueExpression(tpCost.Funding().GetCode()) }));
                        ConditionGroup conditions = new ConditionGroup();
                        ConditionClause periodClause = new ConditionClause();
                        periodClause.SetLeft(new PriteTra.Expression.Path(new PathSegment[] { FieldDefinition.PeriodLinks, PlanColumns.Period }));
                        ((ExpressionLink)periodClause).SetClass("FIES.PLAN_PERIOD_MO_LINK");
                        ((ExpressionLink)periodClause).Condition = new CommandParameter(new PriteTra.Expression.Path((ColumnRef)PathNames.Period), (PathSegment)new ParameterValue((PlanEntity)tpCost.Period(), (string)null));
                        conditions.Add((PathSegment)periodClause);
                        conditions.Add((PathSegment)new CommandParameter(new PriteTra.Expression.Path((ColumnRef)FieldDefinition.DepartmentType), (PathSegment)new LookupValue(0, "FIES.MO_DEPARTMENT", "DepartmentType")));
                        conditions.Add((PathSegment)new CommandParameter(new PriteTra.Expression.Path((ColumnRef)FieldDefinition.Fundings), new ValueExpression((ValueExpression)null), true));
                        conditions.Add((PathSegment)new CommandParameter(fundingAttribute, new ValueExpression((ValueExpression)null), true));
                        EntityChange loadTree = new EntityChange((ColumnRef)FieldDefinition.Fundings);
                        loadTree.Add(new PriteTra.Expression.Path(new PathSegment[] { fundingAttribute, ObjectPaths.Value }));
                        EntityRequest departmentRequest = new EntityRequest("FIES.MO_DEPARTMENT", (PathSegment)conditions);
                        departmentRequest.SetTree(loadTree);
                        foreach (FieldDefinition moDepartment in departmentRequest.Execute()) {
                            FundingRow row = (FundingRow)tpCost.Rows().AddNew();
                            row.SetDepartment(ValueHelpers.Reference<FieldDefinition>(moDepartment));
                            row.Organization().SetId(moDepartment.Organization().GetId());
                            row.Amount().SetDecimal((decimal)((PlanEntity)moDepartment).GetPathValue(new PriteTra.Expression.Path(new PathSegment[] { fundingAttribute, ObjectPaths.Value })));
                        }
                        break;
                    }
                    case "FIES.PLAN_SECTION": {
                        SectionEntity ffc1 = (SectionEntity)Plan;
                        ((PlanEntity)ffc1).SetLoadTree(new EntityChange((ColumnRef)SectionEntity.Limits));
                        ((PlanEntity)ffc1).Load(false);
                        // Sections of kind 0 always have their flags set to 15 on save.
                        if (ffc1.Kind().GetInt() == 0) {
                            ffc1.Flags().SetInt(15);
                        }
                        break;
                    }
                }
            }
            else if (Moment == ActionMode.AfterCommit && Process.Object is PlanEntity) {
                PlanEntity Fl = (PlanEntity)Process.Object;
                switch (Fl.GetClassName()) {
                    case "FIES.SECTION_DEPEND_SETTINGS":
                    case "FIES.PLAN_PARAMETER":
                    case "FIES.PLAN_SECTION":
                    case "FIES.PARAMETER_GROUP":
                    case "FIES.PLAN_LIMIT_TYPE":
                    case "FIES.SMO":
                    case "VCLib.VALIDATION_CONDITION":
                        Scheme[] dt;
                        dt = saveCommand.Create<Commands2>().GetSchemes();
                        for (int i = 0; i < dt.Length; i++) {
                            var p = dt[i];
                            if (!(p.InitNotifyEntity() is null)) {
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

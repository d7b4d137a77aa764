namespace PlanRecalculation
{
  public sealed class PlanRecalculationProcess : ProcessBase
  {
    /// <summary>
    /// Adds this class's two process names to those of the base; ExecuteProcess dispatches on
    /// exactly these strings.
    /// </summary>
    public override System.Collections.Generic.List<ProcessDescriptor> GetProcesses()
    {
      System.Collections.Generic.List<ProcessDescriptor> processes = base.GetProcesses();
      processes.Add(new ProcessDescriptor("RecalculatePlanItemValuesProcess", (string) null));
      processes.Add(new ProcessDescriptor("RecalculateCurrentPlanSmoValuesProcess", (string) null));
      return processes;
    }

    /// <summary>
    /// An unknown process name falls through both branches and does nothing.
    /// </summary>
    public override void ExecuteProcess(
      VCLib.Common.Process process,
      VCLib.Common.ProcessOutput output)
    {
      PlanRecalculationProcess.RecalculationContext context = new PlanRecalculationProcess.RecalculationContext();
      context.Process = process;
      string name = context.Process.Name;
      if (name == "RecalculatePlanItemValuesProcess")
      {
        PlanRecalculationProcess.SmoContext smoContext = new PlanRecalculationProcess.SmoContext();
        // Without an active list filter there is nothing to select, so the process ends without
        // doing anything.
        PathSegment filter = context.Process.GetParameter("UIListActiveFilter") as PathSegment;
        if ((object) filter == null)
          return;
        EntityRequest planRequest = new EntityRequest("FIES.PLAN_REQUEST");
        ((ExpressionLink) planRequest).Filter = filter;
        FieldList requests = planRequest.Load();
        EntityChange columns = new EntityChange((ColumnRef) ColumnRef.All);
        PriteTra.Expression.Path path = new PriteTra.Expression.Path(new PathSegment[2]
        {
          PlanRequestBase.Session,
          DataSession.Name
        });
        columns.AddPath(path);
        PriteTra.Expression.Path pathToArrayField = new PriteTra.Expression.Path(new PathSegment[2]
        {
          PlanRequestBase.Items,
          ColumnRef.All
        });
        columns.AddPath(pathToArrayField);
        PriteTra.Expression.Path path1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          ColumnRef.All
        });
        columns.AddPath(path1);
        PriteTra.Expression.Path pathToArrayField1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          CandidateRecord.Values
        });
        // SmoValues is set to the nested node before each ForEach fills it; moving a ForEach after
        // the next assignment would add its columns to the wrong array.
        smoContext.SmoValues = columns.AddNested(pathToArrayField1);
        ExpressionFactory.GetValueFields().ForEach(new System.Action<FieldDescription>(smoContext.AddValueItem));
        PriteTra.Expression.Path pathToArrayField2 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          CandidateRecord.Estimates,
          EstimateSet.Values
        });
        smoContext.SmoValues = columns.AddNested(pathToArrayField2);
        ExpressionFactory.GetValueFields().ForEach(new System.Action<FieldDescription>(smoContext.AddSmoItem));
        PriteTra.Expression.Path pathToArrayField3 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          CandidateRecord.Estimates,
          EstimateSet.Current
        });
        columns.AddPath(pathToArrayField3);
        PriteTra.Expression.Path path2 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          CandidateRecord.Statuses,
          ColumnRef.All
        });
        columns.AddPath(path2);
        PriteTra.Expression.Path path3 = new PriteTra.Expression.Path(new PathSegment[5]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          CandidateRecord.Statuses,
          EstimateStatus.Planned,
          ColumnRef.All
        });
        columns.AddPath(path3);
        PriteTra.Expression.Path path4 = new PriteTra.Expression.Path(new PathSegment[5]
        {
          PlanRequestBase.Items,
          EntityKey.Details,
          CandidateRecord.Statuses,
          EstimateStatus.Actual,
          ColumnRef.All
        });
        columns.AddPath(path4);
        // Only child items matching the item type's default condition are loaded and recalculated.
        columns.GetNode((ColumnRef) PlanRequestBase.Items).SetFilter(ExpressionFactory.BuildCondition(PlanEntity.GetEntityType("FIES.PLAN_ITEM").GetDefaultCondition()));
        int index = 0;
        foreach (PlanItem planItem in requests)
        {
          try
          {
            // The index is read before it is incremented, so progress runs from 0 up to just under
            // 100; with 4 requests it reports 0, 25, 50 and 75.
            int percent = (int) System.Math.Round((decimal) index++ / (decimal) requests.Count * 100M, 0);
            context.Process.SetProcesStatus(percent, string.Format("Обновление структуры заявок {0}/{1}", (object) index, (object) requests.Count));
            // The reload fetches the request again, and the full column set defined above is then
            // loaded onto it before editing.
            PlanItem loadedItem = EntityLoader.Reload<PlanItem>(planItem, (ExecutionCallback) null);
            ((PlanEntity) loadedItem).LoadColumns(columns);
            ((PlanEntity) loadedItem).BeginEdit(true, true, System.Data.IsolationLevel.Snapshot);
            System.Collections.Generic.Dictionary<GroupKey, decimal[]> dictionary = ExpressionFactory.LoadCoefficients(((PlanRequestBase) loadedItem).GetStartDate(), ((PlanRequestBase) loadedItem).GetEndDate(), ExpressionFactory.GetRegion((PlanRequestBase) loadedItem));
            foreach (PlanEntity child in ((PlanRequestBase) loadedItem).GetItems())
            {
              ExpressionFactory.RecalculateValues((EntityKey) (object) child, dictionary, (System.Func<object, EntityRecord>) null);
            }
            ((PlanEntity) loadedItem).Save();
          }
          catch (System.Exception ex)
          {
            // Any failure stops the whole process; requests saved before this one stay saved. The
            // index has already been incremented, so it is the 1-based position of the failing
            // request.
            throw new VCLib.Common.ProcessException(context.Process, string.Format("Ошибка при обработке заявки с идентификатором \"{0}\" ({1}/{2})", (object) ((PlanRequestBase) planItem).GetIdentity().ToGuid(), (object) index, (object) requests.Count), ex);
          }
        }
      }
      else if (name == "RecalculateCurrentPlanSmoValuesProcess")
      {
        // Restricts items to plans valid on the current date; Process.Object must hold the request
        // ids as a string array.
        ConditionGroup condition = ExpressionFactory.CreatePlanCondition((DataSession) null, (PlanColumns) null, new System.DateTime?(SessionContext.GetCurrentDate()), (System.Guid[]) null);
        condition.Add((PathSegment) new CommandParameter((PathSegment) new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.Request,
          PlanRequestBase.Id
        }), (PathSegment) new ValueExpression((object) (string[]) context.Process.Object), CompareOperator.In));
        EntityRequest request = new EntityRequest("FIES.PLAN_ITEM", (PathSegment) condition);
        ((ExpressionLink) request).IsolationLevel = System.Data.IsolationLevel.Snapshot;
        EntityChange requestColumns = new EntityChange(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.Request,
          PlanRequestBase.Number
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.Request,
          PlanRequestBase.Id
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[3]
        {
          EntityKey.Request,
          PlanRequestBase.Session,
          DataSession.Name
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.Request,
          PlanRequestBase.Date
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.Request,
          PlanRequestBase.State
        }));
        request.SetSelection(requestColumns);
        // This first load fetches only request header columns; it is used for grouping and for the
        // progress total, and the detailed columns are loaded per group.
        context.PlanItems = request.Load();
        // ItemsQuery is built from the root column of the header request, then extended with
        // detail paths before the parallel run starts, and it is not changed afterwards.
        context.ItemsQuery = new EntityChange(request.GetRootColumn());
        PriteTra.Expression.Path path = new PriteTra.Expression.Path(new PathSegment[4]
        {
          EntityKey.Details,
          CandidateRecord.Estimates,
          EstimateSet.Current,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path);
        PriteTra.Expression.Path pathToArrayField = new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.Details,
          CandidateRecord.Values
        });
        // ItemValues is pointed first at the plain values array and then at the estimate values
        // array; each ForEach adds columns to whichever node is current, so their order must
        // match.
        context.ItemValues = context.ItemsQuery.AddNested(pathToArrayField);
        ExpressionFactory.GetValueFields().ForEach(new System.Action<FieldDescription>(context.AppendItemValue));
        PriteTra.Expression.Path pathToArrayField1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          EntityKey.Details,
          CandidateRecord.Estimates,
          EstimateSet.Values
        });
        context.ItemValues = context.ItemsQuery.AddNested(pathToArrayField1);
        ExpressionFactory.GetValueFields().ForEach(new System.Action<FieldDescription>(context.AppendSmoValue));
        PriteTra.Expression.Path path1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          EntityKey.Details,
          CandidateRecord.Statuses,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path1);
        PriteTra.Expression.Path path2 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          EntityKey.Details,
          CandidateRecord.Statuses,
          EstimateStatus.Planned,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path2);
        PriteTra.Expression.Path path3 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          EntityKey.Details,
          CandidateRecord.Statuses,
          EstimateStatus.Actual,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path3);
        context.ItemsQuery.SetFilter(ExpressionFactory.BuildTypeCondition("FIES.PLAN_ITEM"));
        // Items are grouped by their owning request so coefficients are loaded once per request,
        // and each parallel task handles one request's items only.
        System.Collections.Generic.IEnumerable<System.Linq.IGrouping<PlanRequestBase, EntityKey>> groups = System.Linq.Enumerable.GroupBy<EntityKey, PlanRequestBase>(System.Linq.Enumerable.Cast<EntityKey>((System.Collections.IEnumerable) context.PlanItems), PlanRecalculationProcess.SelectorCache.GroupKeySelector ?? (PlanRecalculationProcess.SelectorCache.GroupKeySelector = new System.Func<EntityKey, PlanRequestBase>(PlanRecalculationProcess.SelectorCache.Instance.SelectGroupKey)));
        context.ProcessedCount = 0;
        // Groups run in parallel, so ProcessedCount is shared across threads and is only changed
        // through Interlocked; the PlanItems count read in each group is fixed before this call.
        System.Threading.Tasks.Parallel.ForEach<System.Linq.IGrouping<PlanRequestBase, EntityKey>>(groups, new System.Action<System.Linq.IGrouping<PlanRequestBase, EntityKey>>(context.RecalculateGroup));
      }
    }

    private sealed class RecalculationContext
    {
      public VCLib.Common.Process Process;
      public EntityChange ItemValues;
      public EntityChange ItemsQuery;
      public int ProcessedCount;
      public FieldList PlanItems;

      /// <summary>
      /// AppendItemValue and AppendSmoValue are identical; which array they fill depends only on
      /// the current ItemValues.
      /// </summary>
      internal void AppendItemValue(
        FieldDescription field)
      {
        this.ItemValues.AddColumn((ColumnRef) new AttributeName(((FieldBase) field).GetFieldName()));
      }

      internal void AppendSmoValue(
        FieldDescription field)
      {
        this.ItemValues.AddColumn((ColumnRef) new AttributeName(((FieldBase) field).GetFieldName()));
      }

      internal void RecalculateGroup(
        System.Linq.IGrouping<PlanRequestBase, EntityKey> group)
      {
        // Only the items of this group are reloaded, by id, with the full column set from
        // ItemsQuery.
        EntityRequest request = new EntityRequest("FIES.PLAN_ITEM", (PathSegment) new CommandParameter((PathSegment) EntityKey.Id, (PathSegment) new ValueExpression((object) System.Linq.Enumerable.ToArray<System.Guid>(System.Linq.Enumerable.Select<EntityKey, System.Guid>((System.Collections.Generic.IEnumerable<EntityKey>) group, PlanRecalculationProcess.SelectorCache.ItemIdSelector ?? (PlanRecalculationProcess.SelectorCache.ItemIdSelector = new System.Func<EntityKey, System.Guid>(PlanRecalculationProcess.SelectorCache.Instance.SelectItemId))))), CompareOperator.In));
        // A fresh copy of the shared query per group, so parallel tasks do not build on the same
        // column set.
        EntityChange columns = new EntityChange(this.ItemsQuery);
        request.SetSelection(columns);
        // The load is read-only; changes reach storage only through the save processes collected
        // below.
        request.IsReadOnly = true;
        ((ExpressionLink) request).IsolationLevel = System.Data.IsolationLevel.Snapshot;
        FieldList items = request.Load();
        System.Collections.Generic.List<VCLib.Common.Process> list = new System.Collections.Generic.List<VCLib.Common.Process>();
        // Coefficients depend on the request's period and region, so every item in the group
        // shares one dictionary.
        System.Collections.Generic.Dictionary<GroupKey, decimal[]> dictionary = ExpressionFactory.LoadCoefficients(group.Key.GetStartDate(), group.Key.GetEndDate(), ExpressionFactory.GetRegion(group.Key));
        foreach (EntityKey item in items)
        {
          // RECALC_ALL is optional; when it is missing or not a bool it counts as false.
          ExpressionFactory.RecalculateSmoValues(item, dictionary, true, this.Process.GetParameterValue("RECALC_ALL") as bool? ?? false, (System.Func<object, EntityRecord>) null);
          list.Add(ChangeProcessFactory.CreateSaveProcess((PlanEntity) item));
          // Interlocked.Increment gives each item a unique count even when groups finish together,
          // so the reported totals never skip or repeat a value.
          int processed = System.Threading.Interlocked.Increment(ref this.ProcessedCount);
          // Using processed - 1 makes the first item report 0 percent and the last one below 100;
          // with 200 items, item 200 reports round(199/200*100) = 100 only after rounding, and
          // item 1 reports 0.
          int percent = (int) System.Math.Round((decimal) (processed - 1) / (decimal) this.PlanItems.Count * 100M, 0);
          this.Process.SetProcesStatus(percent, string.Format("Перерасчет разбивки по СМО: обработано записей {0}/{1}", (object) processed, (object) this.PlanItems.Count));
        }
        // Saves are collected and run together after all items in the group are recalculated, so
        // the group's changes are written in one batch.
        EntityStore.ExecuteAll((System.Collections.IEnumerable) list, false);
      }
    }

    private sealed class SmoContext
    {
      public EntityChange SmoValues;

      internal void AddValueItem(
        FieldDescription field)
      {
        this.SmoValues.AddColumn((ColumnRef) new AttributeName(((FieldBase) field).GetFieldName()));
      }

      internal void AddSmoItem(
        FieldDescription field)
      {
        this.SmoValues.AddColumn((ColumnRef) new AttributeName(((FieldBase) field).GetFieldName()));
      }
    }

    [System.Serializable]
    private sealed class SelectorCache
    {
      public static System.Func<EntityKey, PlanRequestBase> GroupKeySelector;
      public static System.Func<EntityKey, System.Guid> ItemIdSelector;
      public static readonly PlanRecalculationProcess.SelectorCache Instance = new PlanRecalculationProcess.SelectorCache();

      internal PlanRequestBase SelectGroupKey(
        EntityKey item)
      {
        return item.GetRequest();
      }

      internal System.Guid SelectItemId(EntityKey item)
      {
        return item.GetKey().ToGuid();
      }
    }
  }
}

/*
 * Adds two process names to the base process list and, in ExecuteProcess, runs the branch whose
 * name matches. The first branch loads the plan requests that match the active UI list filter. It
 * builds one attribute set reaching from each request down through its plan items, plan values,
 * smoothing rows and parameter groups, then syncs and saves each request in turn. The second
 * branch selects the current plan items of the plan ids passed as the process object, groups them
 * by plan and recalculates the groups in parallel, saving each group as one batch. Month columns
 * reach an attribute subset only through a context field, which must be assigned before its
 * ForEach runs.
 */
namespace PlanRecalculation
{
  using PathSegment = ConfigOption;
  using ExpressionLink = ExpressionHolder;
  using EntityChange = AttributeSet;
  using ColumnRef = ExpressionType;
  using FieldDescription = DataObjects.FieldDefinition;
  using PlanRequestBase = Caldanix.Planning2.ItemNames;
  using EntityKey = FiesPlanItems.PathSegments;
  public sealed class PlanRecalculationProcess : ProcessBase
  {
    /// <summary>
    /// The base list is kept and the two names are appended; ExecuteProcess compares against these
    /// exact strings, so a rename must change both places.
    /// </summary>
    public override System.Collections.Generic.List<ProcessDescriptor> GetProcesses()
    {
      System.Collections.Generic.List<ProcessDescriptor> processes = base.GetProcesses();
      processes.Add(new ProcessDescriptor("RecalculatePlanItemValuesProcess", null));
      processes.Add(new ProcessDescriptor("RecalculateCurrentPlanSmoValuesProcess", null));
      return processes;
    }

    public override void ExecuteProcess(
      VCLib.Common.Process process,
      VCLib.Common.ProcessOutput output)
    {
      // Created for both branches, but only the second branch uses its fields beyond Process.
      PlanRecalculationProcess.RecalculationContext context = new PlanRecalculationProcess.RecalculationContext();
      context.Process = process;
      string name = context.Process.Name;
      if (name == "RecalculatePlanItemValuesProcess")
      {
        PlanRecalculationProcess.SmoContext smoContext = new PlanRecalculationProcess.SmoContext();
        PathSegment filter = context.Process.GetParameterValue("UIListActiveFilter") as PathSegment;
        // With no filter the process returns without doing any work or reporting status.
        if (filter == null)
          return;
        DataQuery planRequest = new DataQuery("FIES.PLAN_REQUEST");
                planRequest.Condition = (PriteTra.Expression.Lexem) filter;
        System.Collections.Generic.List<EntityFactories.EntityRecord> requests = planRequest.Execute();
        // Starts from every direct column of the request; each AddPath below pulls one more nested
        // level into the same set.
        EntityChange columns = new EntityChange(ColumnRef.All);
        PriteTra.Expression.Path path = new PriteTra.Expression.Path(new PathSegment[2]
        {
          PlanRequestBase.PlanPeriodColumn,
          Fies.PlanPeriods.PlanContext.YearField
        });
        columns.AddPath(path);
        PriteTra.Expression.Path pathToArrayField = new PriteTra.Expression.Path(new PathSegment[2]
        {
          PlanRequestBase.PlanItemsColumn,
          ColumnRef.All
        });
        columns.AddPath(pathToArrayField);
        PriteTra.Expression.Path path1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          ColumnRef.All
        });
        columns.AddPath(path1);
        PriteTra.Expression.Path pathToArrayField1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanItemMonthValuesColumn
        });
        // The subset at the month-values path becomes the callback target, and the ForEach then
        // adds one field descriptor per month column to it.
        smoContext.SmoValues = columns.GetSubset(pathToArrayField1);
        Fies.Planning.PeriodCache.MonthValues().ForEach(new System.Action<FieldDescription>(smoContext.AddValueItem));
        PriteTra.Expression.Path pathToArrayField2 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanValueSmosColumn,
          PlanValueSmos.PlanValueSmo.PlanItemMonthValuesSmoColumn
        });
        // Reassigning SmoValues moves the callback target to the smoothing-row subset.
        // AddValueItem and AddSmoItem have identical bodies, so this assignment alone decides
        // where the month columns go.
        smoContext.SmoValues = columns.GetSubset(pathToArrayField2);
        Fies.Planning.PeriodCache.MonthValues().ForEach(new System.Action<FieldDescription>(smoContext.AddSmoItem));
        PriteTra.Expression.Path pathToArrayField3 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanValueSmosColumn,
          PlanValueSmos.PlanValueSmo.SmoColumn
        });
        columns.AddPath(pathToArrayField3);
        PriteTra.Expression.Path path2 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanParameterColumn,
          ColumnRef.All
        });
        columns.AddPath(path2);
        PriteTra.Expression.Path path3 = new PriteTra.Expression.Path(new PathSegment[5]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanParameterColumn,
          PlanParameters.ParameterDefinition.ParameterGroupKey,
          ColumnRef.All
        });
        columns.AddPath(path3);
        PriteTra.Expression.Path path4 = new PriteTra.Expression.Path(new PathSegment[5]
        {
          PlanRequestBase.PlanItemsColumn,
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanParameterColumn,
          PlanParameters.ParameterDefinition.AgeGroupKey,
          ColumnRef.All
        });
        columns.AddPath(path4);
        // Limits the plan items pulled in with each request to those passing the item filter built
        // with no arguments.
        columns.GetSubset(new PriteTra.Expression.Path(PlanRequestBase.PlanItemsColumn)).SetFilter(Fies.Planning.PeriodCache.BuildItemFilter(null, null));
        int index = 0;
        foreach (PlanRequests.PlanRequestEntity planItem in requests)
        {
          try
          {
            // index++ yields the old value, so the percentage counts finished requests while the
            // message shows the 1-based position. For example, with 4 requests the third gives
            // 2/4*100 = 50 and the message "3/4". The decimal cast keeps the division from
            // truncating to zero, and an empty list never enters the loop, so Count is never zero
            // here.
            int percent = (int) System.Math.Round(index++ / (decimal) requests.Count * 100M, 0);
            context.Process.SetProcesStatus(percent, string.Format("Обновление структуры заявок {0}/{1}", index, requests.Count));
            PlanRequests.PlanRequestEntity loadedItem = EntityLoader.Load<PlanRequests.PlanRequestEntity>(planItem, null, null);
                        loadedItem.SetAttributes(columns);
                        // The attribute set is applied first, and then editing is opened under
                        // snapshot isolation before any plan item is touched.
                        loadedItem.BeginEdit(true, true, System.Data.IsolationLevel.Snapshot);
            // Coefficients are computed once per request from its MO, plan period and effective
            // start date, and shared by all of its plan items.
            System.Collections.Generic.Dictionary<CompositeKeys.CompositeKey, decimal[]> dictionary = Fies.Planning.PeriodCache.GetSmoothingCoefficients(loadedItem.GetMo(), loadedItem.GetPlanPeriod(), Fies.Planning.PeriodCache.GetEffectiveStartDate(loadedItem));
            foreach (EntityFactories.EntityRecord child in loadedItem.GetPlanItems())
            {
              // The cast goes through object because EntityRecord does not convert statically to
              // the item type.
              Fies.Planning.PeriodCache.SyncPlanItems((EntityKey) (object) child, dictionary, null);
            }
            // Each request is saved on its own, so requests saved before a later failure remain
            // saved.
            new VCLib.Common.Process("Save", loadedItem).Run();
          }
          catch (System.Exception ex)
          {
            // Rethrowing stops the loop, so later requests are not processed. Because index is
            // incremented first in the try, the reported position is already 1-based.
            throw new VCLib.Common.ProcessException(string.Format("Ошибка при обработке заявки с идентификатором \"{0}\" ({1}/{2})", planItem.PrimaryKey, index, requests.Count), ex);
          }
        }
      }
      else if (name == "RecalculateCurrentPlanSmoValuesProcess")
      {
        // Selects only the items that are current as of today's date.
        DependencyBuilder condition = Fies.Planning.PeriodCache.BuildItemFilter(null, null, new System.DateTime?(System.DateTime.Today), null);
        // The process object must be a string array of plan ids; any other object makes this cast
        // throw.
        condition.Add(new BinaryExpression(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.PlanColumn,
          PlanRequestBase.PlanIdColumn
        }), new ArrayValue((string[])context.Process.Object), OperatorKind.In));
        DataQuery request = new DataQuery("FIES.PLAN_ITEM", condition);
                request.IsolationLevel = System.Data.IsolationLevel.Snapshot;
        // The first query reads only the plan's number, id, period year, document date and MO.
        // That is enough for grouping by plan and for the coefficient lookup done from each group
        // key.
        EntityChange requestColumns = new EntityChange(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.PlanColumn,
          PlanRequests.PlanRequestEntity.NumberField
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.PlanColumn,
          PlanRequestBase.PlanIdColumn
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[3]
        {
          EntityKey.PlanColumn,
          PlanRequestBase.PlanPeriodColumn,
          Fies.PlanPeriods.PlanContext.YearField
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.PlanColumn,
          PlanRequestBase.DocumentDateColumn
        }));
        requestColumns.AddPath(new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.PlanColumn,
          PlanRequestBase.MoColumn
        }));
        request.SetAttributes(requestColumns);
        context.PlanItems = request.Execute();
        // Starts the per-item template from the attributes of the first query; RecalculateGroup
        // later builds each group's query from this template.
        context.ItemsQuery = new EntityChange(request.Attributes);
        PriteTra.Expression.Path path = new PriteTra.Expression.Path(new PathSegment[4]
        {
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanValueSmosColumn,
          PlanValueSmos.PlanValueSmo.SmoColumn,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path);
        PriteTra.Expression.Path pathToArrayField = new PriteTra.Expression.Path(new PathSegment[2]
        {
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanItemMonthValuesColumn
        });
        // Uses the same subset-then-ForEach pattern as the first branch: the assignment decides
        // which subset receives the month columns.
        context.ItemValues = context.ItemsQuery.GetSubset(pathToArrayField);
        Fies.Planning.PeriodCache.MonthValues().ForEach(new System.Action<FieldDescription>(context.AppendItemValue));
        PriteTra.Expression.Path pathToArrayField1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanValueSmosColumn,
          PlanValueSmos.PlanValueSmo.PlanItemMonthValuesSmoColumn
        });
        context.ItemValues = context.ItemsQuery.GetSubset(pathToArrayField1);
        Fies.Planning.PeriodCache.MonthValues().ForEach(new System.Action<FieldDescription>(context.AppendSmoValue));
        PriteTra.Expression.Path path1 = new PriteTra.Expression.Path(new PathSegment[3]
        {
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanParameterColumn,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path1);
        PriteTra.Expression.Path path2 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanParameterColumn,
          PlanParameters.ParameterDefinition.ParameterGroupKey,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path2);
        PriteTra.Expression.Path path3 = new PriteTra.Expression.Path(new PathSegment[4]
        {
          EntityKey.PlanValuesColumn,
          PlanValues.PlanValue.PlanParameterColumn,
          PlanParameters.ParameterDefinition.AgeGroupKey,
          ColumnRef.All
        });
        context.ItemsQuery.AddPath(path3);
        context.ItemsQuery.SetFilter(Fies.Planning.PeriodCache.BuildItemFilter(null, null));
        // Items are grouped by their Plan reference. The key selector delegate is created on first
        // use and kept in a static field for later runs.
        System.Collections.Generic.IEnumerable<System.Linq.IGrouping<PlanRequestBase, EntityKey>> groups = System.Linq.Enumerable.GroupBy<EntityKey, PlanRequestBase>(System.Linq.Enumerable.Cast<EntityKey>(context.PlanItems), PlanRecalculationProcess.SelectorCache.GroupKeySelector ?? (PlanRecalculationProcess.SelectorCache.GroupKeySelector = new System.Func<EntityKey, PlanRequestBase>(PlanRecalculationProcess.SelectorCache.Instance.SelectGroupKey)));
        // Reset before the parallel run because all groups add to this one counter.
        context.ProcessedCount = 0;
        // Parallel.ForEach returns only after every group has finished. Exceptions thrown inside
        // the groups surface here wrapped in an AggregateException.
        System.Threading.Tasks.Parallel.ForEach<System.Linq.IGrouping<PlanRequestBase, EntityKey>>(groups, new System.Action<System.Linq.IGrouping<PlanRequestBase, EntityKey>>(context.RecalculateGroup));
      }
    }

    /// <summary>
    /// Shared state for the second branch. Process, ItemsQuery and PlanItems are read by all
    /// parallel groups, and ProcessedCount is changed only through Interlocked.
    /// </summary>
    private sealed class RecalculationContext
    {
      public VCLib.Common.Process Process;
      public EntityChange ItemValues;
      public EntityChange ItemsQuery;
      public int ProcessedCount;
      public System.Collections.Generic.List<EntityFactories.EntityRecord> PlanItems;

      /// <summary>
      /// Appends the named month column to whichever subset ItemValues currently points at.
      /// </summary>
      internal void AppendItemValue(
        FieldDescription field)
      {
        this.ItemValues.Add(new Schema.FieldDescriptor(((Contracts.IMonthValue)field).GetColumnName()));
      }

      internal void AppendSmoValue(
        FieldDescription field)
      {
        this.ItemValues.Add(new Schema.FieldDescriptor(((Contracts.IMonthValue)field).GetColumnName()));
      }

      /// <summary>
      /// Reloads a group's items with the full template columns, reallocates their values and saves
      /// them together.
      /// </summary>
      internal void RecalculateGroup(
        System.Linq.IGrouping<PlanRequestBase, EntityKey> group)
      {
        // Reloads exactly the items of this group by primary key, using the second cached
        // selector.
        DataQuery request = new DataQuery("FIES.PLAN_ITEM", new BinaryExpression(EntityKey.PlanItemIDColumn, new ArrayValue(System.Linq.Enumerable.ToArray<System.Guid>(System.Linq.Enumerable.Select<EntityKey, System.Guid>(group, PlanRecalculationProcess.SelectorCache.ItemIdSelector ?? (PlanRecalculationProcess.SelectorCache.ItemIdSelector = new System.Func<EntityKey, System.Guid>(PlanRecalculationProcess.SelectorCache.Instance.SelectItemId))))), OperatorKind.In));
        // A new EntityChange is built from the template for each call, rather than the template
        // itself being passed to the query.
        EntityChange columns = new EntityChange(this.ItemsQuery);
        request.SetAttributes(columns);
        // The query itself is read-only; the changes are written back through the Save processes
        // collected below.
        request.ReadOnly = true;
                request.IsolationLevel = System.Data.IsolationLevel.Snapshot;
        System.Collections.Generic.List<EntityFactories.EntityRecord> items = request.Execute();
        System.Collections.Generic.List<VCLib.Common.Process> list = new System.Collections.Generic.List<VCLib.Common.Process>();
        // Coefficients are computed once per group from the plan request that serves as the group
        // key.
        System.Collections.Generic.Dictionary<CompositeKeys.CompositeKey, decimal[]> dictionary = Fies.Planning.PeriodCache.GetSmoothingCoefficients(group.Key.GetMo(), group.Key.GetPlanPeriod(), Fies.Planning.PeriodCache.GetEffectiveStartDate(group.Key));
        foreach (EntityKey item in items)
        {
          // A RECALC_ALL parameter that is missing or not a bool counts as false.
          Fies.Planning.PeriodCache.AllocatePlanItemValues(item, dictionary, true, this.Process.GetParameterValue("RECALC_ALL") as bool? ?? false, null);
          list.Add(new VCLib.Common.Process("Save", item));
          int processed = System.Threading.Interlocked.Increment(ref this.ProcessedCount);
          // Progress is global across all groups, and processed-1 makes the first item report 0.
          // For example, with 200 items the 50th gives 49/200*100 = 24.5, which decimal Math.Round
          // rounds to even, giving 24.
          int percent = (int) System.Math.Round((processed - 1) / (decimal) this.PlanItems.Count * 100M, 0);
          this.Process.SetProcesStatus(percent, string.Format("Перерасчет разбивки по СМО: обработано записей {0}/{1}", processed, PlanItems.Count));
        }
        // All saves for the group run only after every item in it has been allocated.
        VCLib.Common.EntityStore.ExecuteAll(list, false);
      }
    }

    /// <summary>
    /// Callback target for the first branch; SmoValues must point at the intended subset before
    /// either method is passed to ForEach.
    /// </summary>
    private sealed class SmoContext
    {
      public EntityChange SmoValues;

      internal void AddValueItem(
        FieldDescription field)
      {
        this.SmoValues.Add(new Schema.FieldDescriptor(((Contracts.IMonthValue)field).GetColumnName()));
      }

      internal void AddSmoItem(
        FieldDescription field)
      {
        this.SmoValues.Add(new Schema.FieldDescriptor(((Contracts.IMonthValue)field).GetColumnName()));
      }
    }

    /// <summary>
    /// Holds instance-method delegates in static fields, which are filled on first use through the
    /// shared Instance.
    /// </summary>
    [System.Serializable]
    private sealed class SelectorCache
    {
      public static System.Func<EntityKey, PlanRequestBase> GroupKeySelector;
      public static System.Func<EntityKey, System.Guid> ItemIdSelector;
      public static readonly PlanRecalculationProcess.SelectorCache Instance = new PlanRecalculationProcess.SelectorCache();

      internal PlanRequestBase SelectGroupKey(
        EntityKey item)
      {
        // Grouping relies on the equality of the returned plan objects to put items of the same
        // plan together.
        return item.Plan;
      }

      internal System.Guid SelectItemId(EntityKey item)
      {
        // The unboxing cast throws if the primary key is not a Guid.
        return (System.Guid) item.PrimaryKey;
      }
    }
  }
}

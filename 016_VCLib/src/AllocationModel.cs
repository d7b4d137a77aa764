using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>
/// A cost allocation (shown by CostAllocation.AllocationControl): its name, amount and
/// description, and the budget nodes (NodeModel.BudgetNode) it allocates over.
/// </summary>
[Serializable]
public class AllocationModel : NodeInterop.AccountState
{
    public static BindingMode DescriptionKey { get; } = new BindingMode("Description");

    /// <summary>The budget nodes of the allocation (a child set).</summary>
    public PlanValueSmoSet Nodes
    {
        get { return (PlanValueSmoSet)GetFields()[ColumnSpec.NodesKey.Column]; }
    }

        protected AllocationModel(string dataName) : base(dataName)
        {
        }

        protected AllocationModel(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected AllocationModel(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

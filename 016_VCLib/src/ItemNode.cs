using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>
/// The item of a budget node: the shares (DisplayFormat), one per target, by which the records
/// under the node are split over their lines.
/// </summary>
[Serializable]
public class ItemNode : NodeInterop.AccountState
{
    public static BindingMode SharesKey { get; } = new BindingMode("Shares");
    public static BindingMode Code { get; } = new BindingMode("Code");
    public static BindingMode Name { get; } = new BindingMode("Name");
    public static BindingMode Amount { get; } = new BindingMode("Amount");
    public static BindingMode Owner { get; } = new BindingMode("Owner");
    /// <summary>The budget node the item splits.</summary>
    public static BindingMode BudgetNodeKey { get; } = new BindingMode("BudgetNode");
    /// <summary>The item's split rows (DisplayFormat), one per format.</summary>
    public static BindingMode EntriesKey { get; } = new BindingMode("Entries");
    /// <summary>The sums of the item's split rows per month.</summary>
    public static BindingMode TotalsKey { get; } = new BindingMode("Totals");

    public PlanValueSmoSet GetEntries()
    {
        return (PlanValueSmoSet)GetFields()[EntriesKey.Column];
    }

    public NodeModel.BudgetNode GetBudgetNode()
    {
        return (NodeModel.BudgetNode)GetFields()[BudgetNodeKey.Column].Value;
    }

    public void SetBudgetNode(NodeModel.BudgetNode node)
    {
        GetFields()[BudgetNodeKey.Column].SetValue(node);
    }

    /// <summary>The item's shares (a child set of DisplayFormat).</summary>
    public PlanValueSmoSet Shares
    {
        get { return (PlanValueSmoSet)GetFields()[SharesKey.Column]; }
    }

        protected ItemNode(string dataName) : base(dataName)
        {
        }

        protected ItemNode(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ItemNode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

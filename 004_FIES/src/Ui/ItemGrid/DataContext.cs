using System;
using System.Runtime.Serialization;
using DataObjects;

/// <summary>
/// The settings record of a budget node (class 533, shown by Ui.ItemGrid.ItemGridForm).
/// It is declared in the client assembly because its name, used unqualified by the client's
/// panels, would hide DataAccess.DataContext in the platform's own files.
/// </summary>
[Serializable]
public class DataContext : NodeInterop.AccountState
{
    public static NodeKinds.BindingMode BudgetKey { get; } = new NodeKinds.BindingMode("Budget");
    public static NodeKinds.BindingMode ItemNodesKey { get; } = new NodeKinds.BindingMode("Items");
    /// <summary>The settings' own items (GetItemNodes), where the paths of its rows start.</summary>
    public static NodeKinds.BindingMode Self { get { return ItemNodesKey; } }

    /// <summary>The budget node the settings are of.</summary>
    public NodeModel.BudgetNode GetBudget()
    {
        return (NodeModel.BudgetNode)GetFields()[BudgetKey.Column].Value;
    }

    /// <summary>The items of the settings (ItemNode), one per entry of the budget node.</summary>
    public PlanValueSmoSet GetItemNodes()
    {
        return (PlanValueSmoSet)GetFields()[ItemNodesKey.Column];
    }

    protected DataContext(string dataName) : base(dataName)
    {
    }

    protected DataContext(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected DataContext(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>
/// A budget record of a node (NodeModel.BudgetNode): its totals per period (PeriodTotals) and
/// its lines (RecordLine), over which the totals are allocated.
/// </summary>
[Serializable]
public class DataRecord : NodeInterop.AccountState
{
    public static BindingMode NodeKey { get; } = new BindingMode("Node");
    public static BindingMode LinesKey { get; } = new BindingMode("Lines");
    public static BindingMode TotalsKey { get; } = new BindingMode("Totals");
    public static BindingMode AmountField { get; } = new BindingMode("Amount");
    /// <summary>The link to the key (DataKeys) the record holds the value of.</summary>
    public static BindingMode KeyField { get; } = new BindingMode("Key");
    public static BindingMode Line { get { return KeyField; } }
    public static BindingMode Id { get; } = new BindingMode("Id");
    /// <summary>The record's values (its lines).</summary>
    public static new BindingMode Values { get { return LinesKey; } }
    public static BindingMode TotalKey { get; } = new BindingMode("Total");

    /// <summary>The record's total over all periods.</summary>
    public Amount Total
    {
        get { return (Amount)GetFields()[TotalKey.Column]; }
    }

    /// <summary>Makes the record the record of the key.</summary>
    public void Assign(DataKeys key)
    {
        GetFields()[KeyField.Column].SetValue(key);
    }

    /// <summary>The node the record belongs to.</summary>
    public NodeModel.BudgetNode Node
    {
        get { return (NodeModel.BudgetNode)GetFields()[NodeKey.Column].Value; }
    }

    /// <summary>The record's totals per period.</summary>
    public PeriodTotals Totals
    {
        get { return (PeriodTotals)GetFields()[TotalsKey.Column].Value; }
    }

    /// <summary>The record's lines (a child set of RecordLine).</summary>
    public PlanValueSmoSet Lines
    {
        get { return (PlanValueSmoSet)GetFields()[LinesKey.Column]; }
    }

        protected DataRecord(string dataName) : base(dataName)
        {
        }

        protected DataRecord(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected DataRecord(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

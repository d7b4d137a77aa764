using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The plan record of the client (data object 540): the plan grid shows it (PlanEditor.PlanGridForm),
/// the modules offer it in their menus and add their own entries to its context menu.
/// </summary>
[Serializable]
public class ActionSource : NodeInterop.AccountState
{
    protected ActionSource(string dataName) : base(dataName)
    {
    }

    protected ActionSource(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ActionSource(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    public static BindingMode ItemsField { get; } = new BindingMode("Items");
    public static BindingMode PeriodField { get; } = new BindingMode("Period");
    public static BindingMode PlanField { get; } = new BindingMode("Plan");

    /// <summary>The items (rows) of the plan (PlanMonthRecord).</summary>
    public PlanValueSmoSet GetItems()
    {
        return (PlanValueSmoSet)GetFields()[ItemsField.Column];
    }

    /// <summary>The period the plan is made for (null: none picked).</summary>
    public EntityFactories.EntityRecord GetPeriod()
    {
        return (EntityFactories.EntityRecord)GetFields()[PeriodField.Column].Value;
    }

    /// <summary>The plan the record is a version of (null: none picked).</summary>
    public EntityFactories.EntityRecord GetPlan()
    {
        return (EntityFactories.EntityRecord)GetFields()[PlanField.Column].Value;
    }

    /// <summary>The key of the plan's name column.</summary>
    public static BindingMode NameField { get; } = new BindingMode("Name");

    /// <summary>As a key of a filter: the plan's key (compared with a stored plan, e.g. a SizeSpec).</summary>
    public static BindingMode Default
    {
        get { return KeyColumn; }
    }
}

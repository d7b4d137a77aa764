using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// An entry an item row links to: the keys of its code and alarm.
/// </summary>
[Serializable]
public class LineEntry : NodeInterop.AccountState
{
    public static BindingMode Code { get; } = new BindingMode("Code");
    public static BindingMode Alarm { get; } = new BindingMode("Alarm");
    public static BindingMode PositionField { get; } = new BindingMode("Position");
    public static BindingMode Order { get { return PositionField; } }
    public static BindingMode DefinitionKey { get; } = new BindingMode("Definition");
    public static BindingMode VisibleKey { get; } = new BindingMode("Visible");
    /// <summary>The key the lines are shown in the order of (their position).</summary>
    public static BindingMode SortIndex { get { return PositionField; } }

    /// <summary>Whether the line is shown (an empty value counts as not set).</summary>
    public FlagValue Visible
    {
        get { return (FlagValue)GetFields()[VisibleKey.Column]; }
    }

    /// <summary>The definition of the entry (its caption).</summary>
    public App.Model.EntryDefinition Definition()
    {
        return (App.Model.EntryDefinition)GetFields()[DefinitionKey.Column].Value;
    }

    protected LineEntry(string dataName) : base(dataName)
    {
    }

    protected LineEntry(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected LineEntry(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

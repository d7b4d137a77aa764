using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The record shown by Panels.Three.ThreeFieldPanel: the keys of its line and of the start and
/// end of its period.
/// </summary>
[Serializable]
public class ThreePanelEvents : NodeInterop.AccountState
{
    public static BindingMode Line { get; } = new BindingMode("Line");
    public static BindingMode StartPeriod { get; } = new BindingMode("StartPeriod");
    public static BindingMode EndPeriod { get; } = new BindingMode("EndPeriod");

    protected ThreePanelEvents(string dataName) : base(dataName)
    {
    }

    protected ThreePanelEvents(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ThreePanelEvents(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }
}

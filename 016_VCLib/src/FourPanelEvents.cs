using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The record shown by Panels.Four.FourFieldPanel: the keys of its purpose, period (from, to) and user name.
/// </summary>
[Serializable]
public class FourPanelEvents : EntityFactories.EntityRecord
{
    public static BindingMode Purpose { get; } = new BindingMode("Purpose");
    public static BindingMode FromDate { get; } = new BindingMode("FromDate");
    public static BindingMode ToDate { get; } = new BindingMode("ToDate");
    public static BindingMode UserName { get; } = new BindingMode("UserName");

    protected FourPanelEvents(string dataName) : base(dataName)
    {
    }

    protected FourPanelEvents(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected FourPanelEvents(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }
}

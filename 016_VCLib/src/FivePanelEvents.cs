using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The record of a message shown by Panels.Five.FiveFieldPanel: the keys of its mobile number, sender, period (from, to) and message status.
/// </summary>
[Serializable]
public class FivePanelEvents : EntityFactories.EntityRecord
{
    public static BindingMode MobileNumber { get; } = new BindingMode("MobileNumber");
    public static BindingMode SenderID { get; } = new BindingMode("SenderID");
    public static BindingMode FromDate { get; } = new BindingMode("FromDate");
    public static BindingMode ToDate { get; } = new BindingMode("ToDate");
    public static BindingMode MessageStatus { get; } = new BindingMode("MessageStatus");

    protected FivePanelEvents(string dataName) : base(dataName)
    {
    }

    protected FivePanelEvents(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected FivePanelEvents(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }
}

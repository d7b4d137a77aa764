using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The record of a message shown by Panels.Five.FiveFieldPanel: the keys of its mobile number, sender, period (from, to) and message status.
/// As data object number 511 it is the second level of the key tree (App.Ui.FilterForm): its parent is a first-level record (ThreePanelEvents, 510).
/// </summary>
[Serializable]
public class FivePanelEvents : NodeInterop.AccountState
{
    public static BindingMode MobileNumber { get; } = new BindingMode("MobileNumber");
    public static BindingMode SenderID { get; } = new BindingMode("SenderID");
    public static BindingMode FromDate { get; } = new BindingMode("FromDate");
    public static BindingMode ToDate { get; } = new BindingMode("ToDate");
    public static BindingMode MessageStatus { get; } = new BindingMode("MessageStatus");
    public static BindingMode ParentProperty { get; } = new BindingMode("Parent");

    protected FivePanelEvents(string dataName) : base(dataName)
    {
    }

    protected FivePanelEvents(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected FivePanelEvents(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }

    /// <summary>The first-level record this one belongs to (null: none).</summary>
    public ThreePanelEvents GetParent()
    {
        return ParentProperty.GetValue(this) as ThreePanelEvents;
    }
}

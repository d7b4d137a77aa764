using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>A record of links (shown by LinkForms.LinkListPanel): its filter text and its links (a child set).</summary>
[Serializable]
public class LinkKeys : NodeInterop.AccountState
{
    public static BindingMode Filter { get; } = new BindingMode("Filter");
    public static BindingMode Links { get; } = new BindingMode("Links");

    protected LinkKeys(string dataName) : base(dataName)
    {
    }

    protected LinkKeys(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected LinkKeys(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

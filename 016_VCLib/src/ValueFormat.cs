using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>A target of allocated amounts (the target of a share and of a record line).</summary>
[Serializable]
public class ValueFormat : NodeInterop.AccountState
{
    public static BindingMode NameField { get; } = new BindingMode("Name");
    public static BindingMode IsActiveField { get; } = new BindingMode("IsActive");
    public static BindingMode OrderKey { get; } = new BindingMode("Order");
    /// <summary>The value shown as a number (an option of a binding path).</summary>
    public static NodeFlags.BindingOption Number { get; } = new NodeFlags.BindingOption("Number");

        protected ValueFormat(string dataName) : base(dataName)
        {
        }

        protected ValueFormat(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ValueFormat(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

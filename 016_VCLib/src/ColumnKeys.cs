using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// A record whose columns a panel binds by these keys (App.Forms3.MainForm: exchange code, BA id, description, web address, and the child set of its items).
/// </summary>
[Serializable]
public class ColumnKeys : NodeInterop.AccountState
{
    public static BindingMode ExchangeCode { get; } = new BindingMode("ExchangeCode");
    public static BindingMode BaId { get; } = new BindingMode("BaId");
    public static BindingMode Description { get; } = new BindingMode("Description");
    public static BindingMode WebUrl { get; } = new BindingMode("WebUrl");
    public static BindingMode Items { get; } = new BindingMode("Items");
    public static BindingMode CodeKey { get; } = new BindingMode("Code");
    public static BindingMode NameKey { get; } = new BindingMode("Name");
    public static BindingMode ActiveKey { get; } = new BindingMode("IsActive");

    protected ColumnKeys(string dataName) : base(dataName)
    {
    }

    protected ColumnKeys(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected ColumnKeys(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

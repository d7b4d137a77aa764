using System;
using System.Runtime.Serialization;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// A row of a record's item set: the key of its link (Id) to the entry it is for.
/// </summary>
[Serializable]
public class DataKeys : NodeInterop.AccountState
{
    public static BindingMode Id { get; } = new BindingMode("Id");
    /// <summary>The link to the line entry (LineEntry) the key stands for.</summary>
    public static BindingMode ValueField { get; } = new BindingMode("Value");
    public static BindingMode Entry { get { return ValueField; } }
    public static BindingMode Value { get { return ValueField; } }

    protected DataKeys(string dataName) : base(dataName)
    {
    }

    protected DataKeys(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected DataKeys(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

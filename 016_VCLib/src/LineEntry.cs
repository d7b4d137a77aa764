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

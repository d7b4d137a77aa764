using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeInterop;
using NodeKinds;

/// <summary>
/// An account: a record with a title, whose state record (GetState) names the data object of
/// the entries booked on it.
/// </summary>
[Serializable]
public class Account : AccountState
{
    public static BindingMode TitleKey { get; } = new BindingMode("Title");
    public static BindingMode ListKey { get; } = new BindingMode("List");
    public static BindingMode StateKey { get; } = new BindingMode("State");

    /// <summary>The account's state record.</summary>
    public AccountState GetState()
    {
        return (AccountState)GetFields()[StateKey.Column].Value;
    }

    protected Account(string dataName) : base(dataName)
    {
    }

    protected Account(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected Account(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }
}

using System;
using DataAccess;
using DataObjects;
using NodeKinds;

/// <summary>
/// The record of a market data setting (shown by App.Dialogs.ConfigDialog): the keys of the
/// order book instance and of the sending limits (how many at most, in how many milliseconds).
/// As data object number 521 it is the record the Lpu module opens that dialog for by its class code.
/// </summary>
[Serializable]
public class MarketDataConfig : NodeInterop.AccountState
{
    public static BindingMode InstanceId { get; } = new BindingMode("InstanceId");
    public static BindingMode MaxSend { get; } = new BindingMode("MaxSend");
    public static BindingMode MaxTimeSpanMs { get; } = new BindingMode("MaxTimeSpanMs");

    protected MarketDataConfig(string dataName) : base(dataName)
    {
    }

    protected MarketDataConfig(ObjectDefinition od, DataContext apartment, object pkValue) : base(od, apartment, pkValue)
    {
    }

    protected MarketDataConfig(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
    {
    }
}

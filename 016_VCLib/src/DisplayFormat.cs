using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>
/// A share of an item (ItemNode): the target it goes to and, per period, the percentage of the
/// record totals that target gets.
/// </summary>
[Serializable]
public class DisplayFormat : NodeInterop.AccountState, IPeriodValues
{
    public static BindingMode TargetKey { get; } = new BindingMode("Target");

    /// <summary>The target of the share (a ValueFormat).</summary>
    public NodeInterop.AccountState Target
    {
        get { return (NodeInterop.AccountState)GetFields()[TargetKey.Column].Value; }
    }

    public PeriodValue GetPeriod(string name)
    {
        return new PeriodValue(this, name);
    }

        protected DisplayFormat(string dataName) : base(dataName)
        {
        }

        protected DisplayFormat(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected DisplayFormat(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

using System;
using System.Runtime.Serialization;
using DataObjects;
using NodeKinds;

/// <summary>A line of a budget record (DataRecord): its target and its value per period.</summary>
[Serializable]
public class RecordLine : NodeInterop.AccountState, IPeriodValues
{
    public static BindingMode TargetKey { get; } = new BindingMode("Target");

    /// <summary>The target the line's values go to.</summary>
    public ValueFormat Target
    {
        get { return (ValueFormat)GetFields()[TargetKey.Column].Value; }
        set { GetFields()[TargetKey.Column].SetValue(value); }
    }

    public PeriodValue GetPeriod(string name)
    {
        return new PeriodValue(this, name);
    }

        protected RecordLine(string dataName) : base(dataName)
        {
        }

        protected RecordLine(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RecordLine(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

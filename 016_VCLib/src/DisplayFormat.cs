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
    public static BindingMode FormatKey { get; } = new BindingMode("Format");
    /// <summary>The value shown in its default format (an option of a binding path).</summary>
    public static NodeFlags.BindingOption Default { get; } = new NodeFlags.BindingOption("Default");
    /// <summary>The month columns of the row, in order.</summary>
    public static PlanRow January { get; } = new PlanRow("January");
    public static PlanRow February { get; } = new PlanRow("February");
    public static PlanRow March { get; } = new PlanRow("March");
    public static PlanRow April { get; } = new PlanRow("April");
    public static PlanRow May { get; } = new PlanRow("May");
    public static PlanRow June { get; } = new PlanRow("June");
    public static PlanRow July { get; } = new PlanRow("July");
    public static PlanRow August { get; } = new PlanRow("August");
    public static PlanRow September { get; } = new PlanRow("September");
    public static PlanRow October { get; } = new PlanRow("October");
    public static PlanRow November { get; } = new PlanRow("November");
    public static PlanRow December { get; } = new PlanRow("December");

    /// <summary>The format (ValueFormat) the row holds the shares of.</summary>
    public ValueFormat GetFormat()
    {
        return (ValueFormat)GetFields()[FormatKey.Column].Value;
    }

    public void SetFormat(ValueFormat format)
    {
        GetFields()[FormatKey.Column].SetValue(format);
    }

    /// <summary>The values of the twelve months.</summary>
    public PeriodValue Period1 { get { return GetPeriod(January.Column); } }
    public PeriodValue Period2 { get { return GetPeriod(February.Column); } }
    public PeriodValue Period3 { get { return GetPeriod(March.Column); } }
    public PeriodValue Period4 { get { return GetPeriod(April.Column); } }
    public PeriodValue Period5 { get { return GetPeriod(May.Column); } }
    public PeriodValue Period6 { get { return GetPeriod(June.Column); } }
    public PeriodValue Period7 { get { return GetPeriod(July.Column); } }
    public PeriodValue Period8 { get { return GetPeriod(August.Column); } }
    public PeriodValue Period9 { get { return GetPeriod(September.Column); } }
    public PeriodValue Period10 { get { return GetPeriod(October.Column); } }
    public PeriodValue Period11 { get { return GetPeriod(November.Column); } }
    public PeriodValue Period12 { get { return GetPeriod(December.Column); } }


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

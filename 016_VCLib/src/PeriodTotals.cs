using System;
using System.Runtime.Serialization;
using DataObjects;

/// <summary>The totals of a budget record (DataRecord), one per period.</summary>
[Serializable]
public class PeriodTotals : NodeInterop.AccountState, IPeriodValues
{
    /// <summary>The twelve months of the year, in order (the month columns, FIES.MONTH_VALUES).</summary>
    public PeriodValue Period1 { get { return GetPeriod("January"); } }
    public PeriodValue Period2 { get { return GetPeriod("February"); } }
    public PeriodValue Period3 { get { return GetPeriod("March"); } }
    public PeriodValue Period4 { get { return GetPeriod("April"); } }
    public PeriodValue Period5 { get { return GetPeriod("May"); } }
    public PeriodValue Period6 { get { return GetPeriod("June"); } }
    public PeriodValue Period7 { get { return GetPeriod("July"); } }
    public PeriodValue Period8 { get { return GetPeriod("August"); } }
    public PeriodValue Period9 { get { return GetPeriod("September"); } }
    public PeriodValue Period10 { get { return GetPeriod("October"); } }
    public PeriodValue Period11 { get { return GetPeriod("November"); } }
    public PeriodValue Period12 { get { return GetPeriod("December"); } }

    public PeriodValue GetPeriod(string name)
    {
        return new PeriodValue(this, name);
    }

        protected PeriodTotals(string dataName) : base(dataName)
        {
        }

        protected PeriodTotals(ObjectDefinition od, DataAccess.DataContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected PeriodTotals(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
}

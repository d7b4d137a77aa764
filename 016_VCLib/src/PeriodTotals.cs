using System;
using System.Runtime.Serialization;
using DataObjects;

/// <summary>The totals of a budget record (DataRecord), one per period.</summary>
[Serializable]
public class PeriodTotals : NodeInterop.AccountState, IPeriodValues
{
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

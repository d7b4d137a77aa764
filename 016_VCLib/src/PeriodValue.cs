using System;
using EntityFactories;

/// <summary>
/// The value of one period (a month column) of a record: reads and writes that column of the
/// record; an empty column reads as 0.
/// </summary>
public class PeriodValue
{
    private readonly EntityRecord record;
    private readonly string name;

    public PeriodValue(EntityRecord record, string name)
    {
        this.record = record;
        this.name = name;
    }

    public decimal Value
    {
        get
        {
            object value = record.GetFields()[name].Value;
            return value == null || value is DBNull ? 0m : Convert.ToDecimal(value);
        }
        set { record.GetFields()[name].SetValue(value); }
    }
}

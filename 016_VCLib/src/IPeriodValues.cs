/// <summary>
/// A record that holds one value per period (month) of a year: GetPeriod gives the value of the
/// period of the given column name.
/// </summary>
public interface IPeriodValues
{
    PeriodValue GetPeriod(string name);
}

/// <summary>
/// The part of a date a ListValue takes.
/// </summary>
public enum DatePart
{
    Year,
    Month,
    Day
}

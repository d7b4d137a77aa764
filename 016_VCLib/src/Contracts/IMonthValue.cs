namespace Contracts
{
    /// <summary>
    /// A named column: a column of the metadata, a field descriptor, a month column.
    /// </summary>
    public interface IMonthValue
    {
        string Name { get; }

        string GetColumnName();
    }
}

namespace Contracts
{
    /// <summary>
    /// A named column: a column of the metadata, a field descriptor, a month column.
    /// </summary>
    public interface IMonthValue
    {
        string Name { get; }

        string GetColumnName();

        /// <summary>The caption shown to the user (a month's name).</summary>
        string GetDisplayName();

        /// <summary>True when the column is left out of the list it belongs to.</summary>
        bool IsExcluded();
    }
}

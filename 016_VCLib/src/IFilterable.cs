/// <summary>A list that shows only the rows containing a text.</summary>
public interface IFilterable
{
    /// <summary>The text the rows shown contain (null or empty: all rows).</summary>
    string FilterText { get; set; }
}

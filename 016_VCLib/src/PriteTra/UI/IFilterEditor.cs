namespace PriteTra.UI
{
    /// <summary>An editor of a condition (the text of a filter expression) kept in a field of the form's record.</summary>
    public interface IFilterEditor : IDbcControl
    {
        /// <summary>The condition as text.</summary>
        string FilterText { get; set; }
    }
}

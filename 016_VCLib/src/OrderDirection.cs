/// <summary>The direction of a sort key.</summary>
public enum OrderDirection
{
    Ascending,
    Descending
}

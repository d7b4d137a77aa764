/// <summary>
/// How the conditions of a FilterBuilder combine: all of them (And) or any of them (Or).
/// </summary>
public sealed class ParameterKind
{
    private ParameterKind(QueryOperator op)
    {
        Operator = op;
    }

    public QueryOperator Operator { get; private set; }

    public static ParameterKind And { get; } = new ParameterKind(QueryOperator.And);
    public static ParameterKind Or { get; } = new ParameterKind(QueryOperator.Or);
}

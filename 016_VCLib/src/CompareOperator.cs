/// <summary>
/// How a CommandBinding compares its key with its value: equal, greater, in a list, not in a list.
/// </summary>
public sealed class CompareOperator
{
    private CompareOperator(OperatorKind kind, bool negate)
    {
        Kind = kind;
        Negate = negate;
    }

    public OperatorKind Kind { get; private set; }

    /// <summary>True when the comparison is the negation of Kind (not in).</summary>
    public bool Negate { get; private set; }

    public static CompareOperator Equal { get; } = new CompareOperator(OperatorKind.Equal, false);
    public static CompareOperator In { get; } = new CompareOperator(OperatorKind.In, false);
    public static CompareOperator NotIn { get; } = new CompareOperator(OperatorKind.In, true);
    public static CompareOperator GreaterThan { get; } = new CompareOperator(OperatorKind.Greater, false);
    public static CompareOperator Less { get; } = new CompareOperator(OperatorKind.Less, false);
}

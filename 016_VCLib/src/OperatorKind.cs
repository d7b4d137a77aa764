/// <summary>
/// The comparison of a BinaryExpression.
/// </summary>
public enum OperatorKind
{
    Equal,
    NotEqual,
    Less,
    LessOrEqual,
    Greater,
    GreaterOrEqual,
    In
}

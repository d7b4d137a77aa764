/// <summary>
/// How the conditions of a DependencyBuilder combine.
/// </summary>
public enum QueryOperator
{
    And,
    Or
}

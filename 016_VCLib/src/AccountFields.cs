using NodeKinds;

/// <summary>
/// The keys of an account's columns that a budget editor reads with the account.
/// </summary>
public static class AccountFields
{
    /// <summary>The link to the account's parent account.</summary>
    public static BindingMode ParentField { get; } = new BindingMode("Parent");
}

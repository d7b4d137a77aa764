/// <summary>
/// Names of the user groups the program checks a user's rights by (SessionProvider.HasRole).
/// </summary>
public static class PermissionRoles
{
    public const string Administrator = "Administrator";
}

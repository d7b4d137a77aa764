using System;

/// <summary>
/// The situation a record is validated in (saving by the current user); the record's rules may
/// ask which one it is.
/// </summary>
[Serializable]
public class RoleContext : AttributeContext
{
}

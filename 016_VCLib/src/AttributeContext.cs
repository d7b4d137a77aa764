using System;

/// <summary>
/// The situation a record's required attributes are asked for: a list, a detail form
/// (DetailAttribute), an apply form (ApplyContext) or a validation (RoleContext).
/// </summary>
[Serializable]
public class AttributeContext
{
}

using System;

/// <summary>
/// Required attributes asked for a record's apply (approval) form.
/// </summary>
[Serializable]
public class ApplyContext : AttributeContext
{
}

using System;

/// <summary>
/// Required attributes asked for a record's detail form.
/// </summary>
[Serializable]
public class DetailAttribute : AttributeContext
{
}

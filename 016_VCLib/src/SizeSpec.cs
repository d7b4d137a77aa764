using System;

/// <summary>
/// A stored record named by numbers, as a constant of a filter: its kind, the number of its data
/// object and its key; compared with a key it stands for the record's key.
/// </summary>
[Serializable]
public class SizeSpec : ValueHolder
{
    public SizeSpec(int kind, int classId, int key) : base(key)
    {
        Kind = kind;
        ClassId = classId;
    }

    public int Kind { get; private set; }

    /// <summary>The number of the record's data object (ObjectDefinition.Id).</summary>
    public int ClassId { get; private set; }
}

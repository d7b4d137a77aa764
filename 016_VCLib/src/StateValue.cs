using System;
using EntityFactories;
using NodeFlags;

/// <summary>
/// A record in a filter: a link column compared with it matches the record's key (no record:
/// the link is empty).
/// </summary>
[Serializable]
public class StateValue : ArgumentValue
{
    public StateValue(EntityRecord record)
    {
        Record = record;
    }

    public EntityRecord Record { get; private set; }

    public override ConfigOption ToOption()
    {
        return Record == null ? (ConfigOption)new ArrayValue((object)null) : new ItemReference(Record, null);
    }
}

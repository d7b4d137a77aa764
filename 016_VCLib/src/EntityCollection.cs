using System;
using System.Collections.Generic;
using EntityFactories;

/// <summary>
/// A list of records: a query's result, a child set's records, the records the user picked in a
/// selection dialog (in the order picked).
/// </summary>
[Serializable]
public class EntityCollection : List<EntityRecord>
{
    public EntityCollection()
    {
    }

    public EntityCollection(IEnumerable<EntityRecord> records) : base(records)
    {
    }
}

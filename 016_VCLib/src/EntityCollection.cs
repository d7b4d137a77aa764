using System;
using System.Collections.Generic;
using EntityFactories;

/// <summary>
/// A list of records: a query's result, a child set's records, the records the user picked in a
/// selection dialog (in the order picked). It travels by value over remoting with the record
/// whose child set holds it.
/// </summary>
[System.Serializable]
public class EntityCollection : List<EntityRecord>
{
    public EntityCollection()
    {
    }

    public EntityCollection(IEnumerable<EntityRecord> records) : base(records)
    {
    }
}

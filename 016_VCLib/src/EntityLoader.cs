using DataAccess;
using EntityFactories;

/// <summary>
/// Loads the stored state of a record as its typed class, with attributes read ahead.
/// </summary>
public static class EntityLoader
{
    /// <summary>The stored record with the same key, from the context (the record's own when null); null for null.</summary>
    public static T Load<T>(EntityRecord record, AttributeSet attributes, DataContext context) where T : EntityRecord
    {
        if (record == null)
            return null;
        var loaded = (T)(context ?? record.GetContext()).Find(record.GetDataName(), record.PrimaryKey);
        if (loaded != null && attributes != null)
            loaded.SetAttributes(attributes);
        return loaded;
    }
}

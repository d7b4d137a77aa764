using DataAccess;
using EntityFactories;

/// <summary>The records of a data context, found by the number of their data object and their key.</summary>
public class RecordRepository
{
    private readonly DataContext context;

    public RecordRepository(DataContext context)
    {
        this.context = context;
    }

    /// <summary>The stored record of the data object numbered classId with this key, or null.</summary>
    public EntityRecord Select(int classId, object key)
    {
        return context.Find(EntityRecord.GetDefinition(classId).Name, key);
    }
}

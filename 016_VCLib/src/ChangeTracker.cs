using EntityFactories;

/// <summary>
/// What a record changed since it was read (BudgetNode.State): whether it holds changes of its
/// own or in its loaded child sets that are not saved yet.
/// </summary>
public class ChangeTracker
{
    private readonly EntityRecord record;

    public ChangeTracker(EntityRecord record)
    {
        this.record = record;
    }

    /// <summary>True when the record is new or holds unsaved changes (its own or its child sets').</summary>
    public bool IsModified()
    {
        return record.IsNew || record.HasChanges(true);
    }
}

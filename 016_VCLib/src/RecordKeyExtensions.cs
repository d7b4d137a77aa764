using System.Linq;
using Collections2;
using EntityFactories;
using NodeFlags;

/// <summary>
/// What the client's controls do with a record by key: read the value at a key, build the
/// condition that matches the record's values, and save the record.
/// </summary>
public static class RecordKeyExtensions
{
    /// <summary>The value at the key (a link gives the referenced record).</summary>
    public static object GetValue(this EntityRecord record, ArgumentValue key)
    {
        return key.GetValue(record);
    }

    /// <summary>
    /// The condition that the records having this record's values at the keys meet (for each
    /// key: key = value). With skipEmpty, a key whose value is empty adds no condition.
    /// </summary>
    public static ArgumentValue CreateCondition(this EntityRecord record, bool skipEmpty, params ArgumentValue[] keys)
    {
        var filter = new FilterBuilder();
        foreach (ArgumentValue key in keys)
        {
            object value = key.GetValue(record);
            if (value == null && skipEmpty)
                continue;
            filter.Add(new CommandBinding(key, new ValueHolder(value)));
        }
        return filter;
    }

    /// <summary>Saves the record through its data context after checking its rules.</summary>
    public static bool Save(this EntityRecord record)
    {
        return Save(record, true);
    }

    /// <summary>Saves the record through its data context; with validate, a record that breaks its rules is not saved (false).</summary>
    public static bool Save(this EntityRecord record, bool validate)
    {
        if (validate && !record.CheckRules(null).IsValid)
            return false;
        record.GetContext().Save(record);
        return true;
    }
}

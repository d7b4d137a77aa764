using System.Collections;
using System.Collections.Generic;

/// <summary>
/// A browse panel that follows the changes to stored records: the data objects it shows, and
/// the changes to apply (change kind, then data object number, then the keys of the records).
/// </summary>
public interface IBrowserHost
{
    List<int> GetSelectedIds();

    void ApplyChangeSet(Dictionary<string, Dictionary<int, ArrayList>> changes);
}

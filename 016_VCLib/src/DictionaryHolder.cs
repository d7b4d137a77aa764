using System.Collections.Generic;

/// <summary>
/// A holder of a dictionary, read and written under a reader/writer lock.
/// </summary>
public abstract class DictionaryHolder<TKey, TValue> : ProcessHolderBase
{
    protected readonly Dictionary<TKey, TValue> innerHashtable = new Dictionary<TKey, TValue>();

    /// <summary>The value under the key, or the default when there is none.</summary>
    public TValue GetObject(TKey key)
    {
        DoReaderLock();
        try
        {
            TValue value;
            return innerHashtable.TryGetValue(key, out value) ? value : default(TValue);
        }
        finally
        {
            ReleaseReaderLock();
        }
    }

    protected override void ResetState()
    {
        DoWriterLock();
        try
        {
            innerHashtable.Clear();
        }
        finally
        {
            ReleaseWriterLock();
        }
    }
}

using System;
using System.Collections.Generic;
using System.Threading;

/// <summary>
/// A holder of a dictionary, read and written under a reader/writer lock.
/// </summary>
public abstract class DictionaryHolder<TKey, TValue> : ProcessHolderBase
{
    private readonly ReaderWriterLock rwLock = new ReaderWriterLock();

    protected readonly Dictionary<TKey, TValue> innerHashtable = new Dictionary<TKey, TValue>();

    protected void DoReaderLock()
    {
        rwLock.AcquireReaderLock(Timeout.Infinite);
    }

    protected void ReleaseReaderLock()
    {
        rwLock.ReleaseReaderLock();
    }

    protected void DoWriterLock()
    {
        rwLock.AcquireWriterLock(Timeout.Infinite);
    }

    protected void ReleaseWriterLock()
    {
        rwLock.ReleaseWriterLock();
    }

    protected LockCookie UpgradeToWriterLock()
    {
        return rwLock.UpgradeToWriterLock(Timeout.Infinite);
    }

    protected void DowngradeFromWriterLock(ref LockCookie cookie)
    {
        rwLock.DowngradeFromWriterLock(ref cookie);
    }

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

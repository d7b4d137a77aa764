using System.Collections.Generic;
using System.Configuration;
using System.Threading;

/// <summary>
/// A server component that keeps data in memory (a holder). Its state is built in StoreState,
/// taken over in RestoreState and dropped in ResetState; the server loads it at start (or, when
/// registered as Proxy, on first use) and again after a reset. Readers and writers of its data
/// take its reader/writer lock.
/// </summary>
public abstract class ProcessHolderBase : ProcessBase
{
    private readonly object loadLock = new object();
    private readonly ReaderWriterLock rwLock = new ReaderWriterLock();
    private bool loaded;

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

    /// <summary>An attribute set for the holder in the server's settings ("ClassName.name"), or null.</summary>
    protected string GetAttribute(string name)
    {
        return ConfigurationManager.AppSettings[GetType().Name + "." + name];
    }

    public string PresentationText { get; private set; }

    protected void SetPresentationText(string text)
    {
        PresentationText = text;
    }

    /// <summary>Reads the holder's data into the state (outside any lock the readers take).</summary>
    protected virtual void StoreState(Dictionary<string, object> state)
    {
    }

    /// <summary>Takes the data over from the state that StoreState filled.</summary>
    protected virtual void RestoreState(Dictionary<string, object> state)
    {
    }

    /// <summary>Drops the data; the next use loads it again.</summary>
    protected virtual void ResetState()
    {
    }

    public bool IsLoaded
    {
        get { return loaded; }
    }

    public void Load()
    {
        lock (loadLock)
        {
            if (loaded)
                return;
            var state = new Dictionary<string, object>();
            StoreState(state);
            RestoreState(state);
            loaded = true;
        }
    }

    public void Reset()
    {
        lock (loadLock)
        {
            ResetState();
            loaded = false;
        }
    }
}

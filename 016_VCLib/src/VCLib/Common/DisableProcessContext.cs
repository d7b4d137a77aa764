using System;

namespace VCLib.Common
{
    /// <summary>
    /// Within its using block the database work of this thread runs outside the running process's
    /// transaction (on its own connections); the transaction is back when it is disposed.
    /// </summary>
    public sealed class DisableProcessContext : IDisposable
    {
        private readonly object suspended;

        public DisableProcessContext(bool disable)
        {
            if (disable)
                suspended = TransactionManager.Suspend();
        }

        public void Dispose()
        {
            if (suspended != null)
                TransactionManager.Resume(suspended);
        }
    }
}

using System;
using System.Threading;

namespace VCLib.Common
{
    /// <summary>
    /// The cancellation token of a running process (nothing in this program cancels a process
    /// yet, so the token is never cancelled).
    /// </summary>
    public sealed class CancellationPackage : IDisposable
    {
        private readonly CancellationTokenSource source = new CancellationTokenSource();

        public CancellationPackage(Process process)
        {
            Process = process;
        }

        public Process Process { get; private set; }

        public CancellationToken GetToken()
        {
            return source.Token;
        }

        public void Dispose()
        {
            source.Dispose();
        }
    }
}

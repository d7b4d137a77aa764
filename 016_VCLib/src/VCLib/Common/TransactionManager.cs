using System;
using System.Data.Common;
using System.Threading;
using Npgsql;

namespace VCLib.Common
{
    /// <summary>
    /// The database transaction of the process running on this thread. The server's
    /// ProcessManager commits it when the head process succeeded and rolls it back when it failed;
    /// records saved and deleted meanwhile go into it.
    /// </summary>
    public static class TransactionManager
    {
        [ThreadStatic]
        private static NpgsqlTransaction current;

        /// <summary>The open transaction of this thread, or null.</summary>
        public static DbTransaction Current
        {
            get { return current; }
        }

        /// <summary>The transaction of the running process; one is begun when there is none.</summary>
        public static DbTransaction GetTransaction(ref CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (current == null)
            {
                var connection = new NpgsqlConnection(DatabaseAccess.ConnectionString);
                connection.Open();
                current = connection.BeginTransaction();
            }
            return current;
        }

        /// <summary>Takes the open transaction off this thread (see DisableProcessContext); Resume puts it back.</summary>
        internal static object Suspend()
        {
            NpgsqlTransaction transaction = current;
            current = null;
            return transaction;
        }

        internal static void Resume(object transaction)
        {
            current = (NpgsqlTransaction)transaction;
        }

        public static void Commit()
        {
            End(true);
        }

        public static void Rollback()
        {
            End(false);
        }

        private static void End(bool commit)
        {
            NpgsqlTransaction transaction = current;
            current = null;
            if (transaction == null)
                return;
            NpgsqlConnection connection = transaction.Connection;
            try
            {
                if (commit)
                    transaction.Commit();
                else
                    transaction.Rollback();
            }
            finally
            {
                transaction.Dispose();
                connection?.Dispose();
            }
        }
    }
}

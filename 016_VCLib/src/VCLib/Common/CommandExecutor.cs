using System.Data;
using System.Data.Common;
using System.Threading;

namespace VCLib.Common
{
    /// <summary>
    /// Runs a database command of a process; a database error stops the process with its
    /// message (ProcessException).
    /// </summary>
    public static class CommandExecutor
    {
        public static object ExecuteReader(IDbCommand command, ExecutionMode mode, CancellationToken cancellationToken, object state)
        {
            return ExecWithDefaultErrorHandle(command, mode, cancellationToken, state);
        }

        /// <summary>Runs the command as the mode says: a reader, the count of rows (NonQuery) or the first value (Scalar).</summary>
        public static object ExecWithDefaultErrorHandle(IDbCommand command, ExecutionMode mode, CancellationToken cancellationToken, object state)
        {
            cancellationToken.ThrowIfCancellationRequested();
            try
            {
                switch (mode)
                {
                    case ExecutionMode.NonQuery:
                        return command.ExecuteNonQuery();
                    case ExecutionMode.Scalar:
                        return command.ExecuteScalar();
                    default:
                        return command.ExecuteReader();
                }
            }
            catch (DbException fault)
            {
                throw new ProcessException(fault.Message, fault);
            }
        }
    }
}

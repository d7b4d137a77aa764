/*
 * For every process except "BLANK_PROCESS", configuration marks the chain as needing a
 * transaction. Execution reads the version column from t_version inside the current transaction.
 * It returns the executing assembly's major version, followed by a dot and the stored version
 * string.
 */
using VCLib.Common;
using System.Data;
using System.Threading;
using System.Reflection;

namespace App.VersionProcesses
{
    public sealed class DatabaseVersionProcess : ProcessBase
    {
        public override void ConfigureProcess(Process process, ProcessOutput output)
        {
            if (process.Name == "BLANK_PROCESS")
            {
                return;
            }
            // The flag is set on the head process so the whole chain runs inside a transaction
            // that ExecuteProcess reads.
            process.GetHeadProcess().NeedTransaction = true;
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            // A default token can never be cancelled, so the lookup and the query are not
            // cancelled through it.
            var cancellationToken = default(CancellationToken);
            var transaction = TransactionManager.GetTransaction(ref cancellationToken);
            using (var command = DatabaseAccess.GetInstance().CreateCommand())
            {
                command.Transaction = transaction;
                // The command takes both the transaction and its connection, so the query runs
                // inside the chain's transaction.
                command.Connection = transaction.Connection;
                command.CommandText = "select \"version\" from t_version;";
                using (var reader = (IDataReader)CommandExecutor.ExecuteReader(command, ExecutionMode.Default, cancellationToken, null))
                {
                    // For example, major version 3 and a stored value of "12.4" give "3.12.4". If
                    // no row is returned, the result is "3.".
                    var result = Assembly.GetExecutingAssembly().GetName().Version.Major.ToString() + ".";
                    if (reader.Read())
                    {
                        result += reader.GetString(0);
                    }
                    output[process] = result;
                }
            }
        }
    }
}

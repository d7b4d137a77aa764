/*
 * Registers three named processes and carries them out: a settings lookup answered while
 * configuring, and two number generators that call database stored procedures inside a
 * transaction. ConfigureProcess marks both generators as needing a transaction and writes the
 * settings answer straight into the output. ExecuteProcess then takes the current transaction from
 * TransactionManager, runs the matching procedure on its connection, checks the returned value for
 * the sentinels -1 and -2 and stores the result in the output.
 */
using VCLib.Common;
using System.Collections.Generic;
using System.Data;
using SqlParameter = Npgsql.NpgsqlParameter;
using System.Threading;

namespace NumberGeneration.Processes
{
	internal class NumberProcessHandler : ProcessBase
	{
		/// <summary>
		/// Allow-list for ServerConfigurationProcess, matched with Array.IndexOf, so the key must
		/// equal an entry exactly, case included.
		/// </summary>
		private static readonly string[] ClientSettings = { "Territorial", "BirthplaceRequired", "CustomTerr" };

		public override List<ProcessDescriptor> GetProcesses()
		{
			// Starting from the base list keeps the processes the base class already offers.
			var newAdditionalProcessesInit = base.GetProcesses();

			newAdditionalProcessesInit.Add(new ProcessDescriptor("ServerConfigurationProcess", null));
			newAdditionalProcessesInit.Add(new ProcessDescriptor("GenerateNumberProcess", null));
			newAdditionalProcessesInit.Add(new ProcessDescriptor("GenerateSpravkaGibddNumberProcess", null));

			return newAdditionalProcessesInit;
		}

		public override void ConfigureProcess(Process process, ProcessOutput processOutput)
		{
			var processName = process.Name;
			if (processName == "GenerateNumberProcess")
			{
				// The generator runs its command on the transaction that ExecuteProcess takes from
				// TransactionManager.
				process.NeedTransaction = true;
			}
			else if (processName == "GenerateSpravkaGibddNumberProcess")
			{
				process.NeedTransaction = true;
			}
			else if (processName == "ServerConfigurationProcess")
			{
				var key = process.Object as string;
				// Only the switches the clients read go out; any other setting stays on the server.
				object value = System.Array.IndexOf(ClientSettings, key) >= 0 ? System.Configuration.ConfigurationManager.AppSettings[key] : null;
				// "GetDateTime" is not in the allow-list, so its value is null, but this branch
				// answers with the server's local time instead. A null or unknown key yields null.
				if (key == "GetDateTime")
					processOutput[process] = System.DateTime.Now;
				else
					processOutput[process] = value;
			}
		}

		public override void ExecuteProcess(Process process, ProcessOutput processOutput)
		{
			var processName = process.Name;
			if (processName == "GenerateNumberProcess")
			{
				var entityID = (int)process.GetParameterValue("EntityID");
				var numberName = (string)process.GetParameterValue("NumberName");

				// Count is optional; when it is null the @count parameter is left out, otherwise
				// it must hold a boxed int for the cast below.
				var count = process.GetParameterValue("Count");
				var sdc = CancellationToken.None;
				// sdc is passed by reference here and the same token is then handed to the command
				// executor.
				var transaction = TransactionManager.GetTransaction(ref sdc);
				using (var cmd = DatabaseAccess.GetInstance().CreateCommand())
				{
					cmd.Connection = transaction.Connection;
					cmd.Transaction = transaction;

					cmd.CommandText = "sp_GenerateNumber";
					cmd.CommandType = CommandType.StoredProcedure;

					cmd.Parameters.Add(new SqlParameter("@EntityID", entityID));
					cmd.Parameters.Add(new SqlParameter("@NumberName", numberName));
					if (count != null)
						cmd.Parameters.Add(new SqlParameter("@count", (int)count));

					var resultParam = new SqlParameter("Result", null);
					resultParam.Direction = ParameterDirection.Output; // Npgsql fills no ReturnValue: the function gives "Result"
					cmd.Parameters.Add(resultParam);

					CommandExecutor.ExecWithDefaultErrorHandle(cmd, ExecutionMode.NonQuery, sdc, null);

					// The output must arrive as an int for this unboxing cast; -1 marks a failed
					// procedure run.
					var result = (int)resultParam.Value;

					if (result == -1)
						process.Abort("Ошибка выполнения процедуры 'sp_GenerateNumber'.");

					processOutput[process] = result;
				}
			}

			// A plain if rather than else-if, but the two names differ, so at most one branch
			// runs.
			if (processName == "GenerateSpravkaGibddNumberProcess")
			{
				var entityID = (int)process.GetParameterValue("EntityID");
				var numberName = (string)process.GetParameterValue("NumberName");
				var startSeriaNumber = (string)process.GetParameterValue("StartSeriaNumber");
				var endSeriaNumber = (string)process.GetParameterValue("EndSeriaNumber");

				var sdc = CancellationToken.None;
				var transaction = TransactionManager.GetTransaction(ref sdc);
				using (var cmd = DatabaseAccess.GetInstance().CreateCommand())
				{
					cmd.Connection = transaction.Connection;
					cmd.Transaction = transaction;

					cmd.CommandText = "sp_GenerateSpravkaGibddNumber";
					cmd.CommandType = CommandType.StoredProcedure;

					cmd.Parameters.Add(new SqlParameter("@EntityID", entityID));
					cmd.Parameters.Add(new SqlParameter("@NumberName", numberName));
					cmd.Parameters.Add(new SqlParameter("@StartNumber", startSeriaNumber));
					cmd.Parameters.Add(new SqlParameter("@EndNumber", endSeriaNumber));

					// Output is declared as an ANSI string of up to 12 characters.
					var resultParam = new SqlParameter("@Result", DbType.AnsiString, 12);
					resultParam.Direction = ParameterDirection.Output;
					cmd.Parameters.Add(resultParam);

					CommandExecutor.ExecWithDefaultErrorHandle(cmd, ExecutionMode.NonQuery, sdc, null);

					var productNumber = resultParam.Value.ToString();

					// "-1" marks a procedure failure and "-2" marks that no numbers are left.
					if (string.Compare(productNumber, "-1") == 0)
						process.Abort("Ошибка выполнения процедуры 'sp_GenerateSpravkaGibddNumber'.");

					if (string.Compare(productNumber, "-2") == 0)
						process.Abort("Номера для данной ЛПУ кончились.");
					// Left-pads short numbers with zeros to 12 characters: "4567" gives 12 zeros
					// plus "4567", whose last 12 characters are "000000004567". Results of 12 or
					// more characters are kept unchanged.
					if (productNumber.Length < 12)
					{
						var s = "00000000000" + "0" + productNumber;
						productNumber = s.Substring(s.Length - 12);
					}

					processOutput[process] = productNumber;
				}
			}
		}
	}
}

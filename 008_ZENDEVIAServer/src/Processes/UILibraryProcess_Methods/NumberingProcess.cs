/*
 * Serves two named processes, and both report back through output.SetResult.
 * "ServerConfigurationProcess" answers at once from the application settings.
 * "GenerateNumberProcess" is only flagged in ExecuteProcess and gets its number later in
 * ExecuteSwapUpdate, which calls the sp_GenerateNumber stored procedure inside the transaction
 * from Holders.SelfHolder122.
 */
using System.Collections.Generic;
using System.Data;
using System.Threading;
using VCLib.Common;
using System;
using System.Configuration;
using VCLib.Server;

namespace Processes.Numbering
{
    class NumberingProcess : ProcessFramework.ProcessHandlerBase
    {
        public override List<Entries.ProcessDescriptor> GetProcesses()
        {
            List<Entries.ProcessDescriptor> processes = base.GetProcesses();
            processes.Add(new Entries.ProcessDescriptor("ServerConfigurationProcess", null));
            processes.Add(new Entries.ProcessDescriptor("GenerateNumberProcess", null));
            return processes;
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            string value, result;
            string name = process.ProcessDefinitionName;

            // Any name other than the two registered ones returns without touching the process or
            // the output.
            if (!string.Equals(name, "GenerateNumberProcess"))
            {
                if (!string.Equals(name, "ServerConfigurationProcess"))
                {
                    return;
                }
            }
            else
            {
                // Number generation needs the database transaction, so here the process is only
                // flagged and the number is produced in ExecuteSwapUpdate.
                process.IsProcessed = true;
                return;
            }
            // A non-string value becomes null through the as cast. A key missing from appSettings
            // leaves result null, which is still passed to SetResult.
            value = process.Value as string;
            result = ConfigurationManager.AppSettings[value];

            // "GetDateTime" is a reserved key that returns the server's local DateTime.Now instead
            // of a setting, even though the lookup above has already run.
            if (string.Equals(value, "GetDateTime"))
            {
                output.SetResult(process, DateTime.Now);
                return;
            }

            output.SetResult(process, result);
        }

        public override void ExecuteSwapUpdate(Process process, ProcessOutput output)
        {
            CancellationToken cancellationToken = default;
            if (string.Equals(process.ProcessDefinitionName, "GenerateNumberProcess"))
            {
                // The direct casts throw if EntityID or NumberName is absent or of another type;
                // only Count may be null, and it is then left out of the parameters.
                int entityId = (int)process["EntityID"];
                string numberName = (string)process["NumberName"];
                object count = process["Count"];
                IDbTransaction transaction = Holders.SelfHolder122.GetTransaction(ref cancellationToken);
                IDbCommand command = DbSession.Current.Connection.CreateCommand();

                try
                {
                    // The command is created from the session connection but rebound to the
                    // transaction's connection, so the procedure runs inside that transaction.
                    command.Connection = transaction.Connection;
                    command.Transaction = transaction;
                    command.CommandText = "sp_GenerateNumber";
                    command.CommandType = System.Data.CommandType.StoredProcedure;
                    command.Parameters.Add(Holders.SelfHolder001.CreateParameter(DbSession.Current.Connection, "EntityID", entityId));
                    command.Parameters.Add(Holders.SelfHolder001.CreateParameter(DbSession.Current.Connection, "NumberName", numberName));

                    if (count != null)
                    {
                        command.Parameters.Add(Holders.SelfHolder001.CreateParameter(DbSession.Current.Connection, "count", (int)count));
                    }

                    // The procedure's scalar result is cast to int. A value of -1 signals failure
                    // and adds an error to the process output, but it is still returned as the
                    // result.
                    int number = (int)Holders.SelfHolder097.Execute(command, ExecuteScalarMode.Scalar, cancellationToken);

                    if (number == -1)
                    {
                        ProcessPipeline.OutputOf(process).AddError("Ошибка выполнения процедуры 'sp_GenerateNumber'.");
                    }

                    output.SetResult(process, number);
                }
                finally
                {
                    if (command != null)
                    {
                        command.Dispose();
                    }
                }
            }
        }
    }
}

/*
 * Serves "GetServerVersion" and "BLANK_PROCESS". ExecuteProcess flags every process except
 * BLANK_PROCESS as processed. ExecuteSwapUpdate then reads the version row from t_version within
 * the transaction from Holders.SelfHolder122 and returns it prefixed with this assembly's major
 * version.
 */
using System.Data;
using System.Threading;
using VCLib.Common;
using System.Reflection;
using VCLib.Server;

namespace Processes.ServerVersion
{
    public sealed class ServerVersionProcess : ProcessFramework.ProcessHandlerBase
    {
        public override System.Collections.Generic.List<Entries.ProcessDescriptor> GetProcesses()
        {
            System.Collections.Generic.List<Entries.ProcessDescriptor> processes = base.GetProcesses();
            processes.Add(new Entries.ProcessDescriptor("GetServerVersion", null));
            processes.Add(new Entries.ProcessDescriptor("BLANK_PROCESS", null));
            return processes;
        }
        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            if (string.Equals(process.ProcessDefinitionName, "BLANK_PROCESS"))
            {
                return;
            }
            process.IsProcessed = true;
        }

        /// <summary>
        /// There is no process-name check here, so any process reaching this method gets a version
        /// string as its result.
        /// </summary>
        public override void ExecuteSwapUpdate(Process process, ProcessOutput output) 
        {
            CancellationToken cancellationToken = default;
            IDbTransaction transaction = Holders.SelfHolder122.GetTransaction(ref cancellationToken);
            IDbCommand command = DbSession.Current.Connection.CreateCommand();       

            try
            {                
                command.Transaction = transaction;
                // Binding the command to the transaction's connection keeps the query inside that
                // transaction rather than only on the session connection it was created from.
                command.Connection = transaction.Connection;
                command.CommandText = "select \"version\" from t_version;";
                IDataReader reader = (IDataReader)Holders.SelfHolder097.Execute(command, ExecuteScalarMode.Reader, cancellationToken);

                try
                {
                    // For example, major version 2 and a first row holding "5" give "2.5", while
                    // an empty table leaves "2."; only the first row is read.
                    string version = string.Concat(Assembly.GetExecutingAssembly().GetName().Version.Major.ToString(), ".");
                    if (reader.Read())
                    {
                        version = string.Concat(version, reader.GetString(0));
                    }
                    output.SetResult(process, version);
                }
                finally
                {
                    // The reader is disposed before the command in the outer finally, the reverse
                    // of the order in which they were created.
                    if (reader != null)
                    {
                        reader.Dispose();
                    }
                }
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

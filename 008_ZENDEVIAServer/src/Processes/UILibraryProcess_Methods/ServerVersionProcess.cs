using System.Data;
using System.Threading;
using VCLib.Common;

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
            if (Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetName(process), "BLANK_PROCESS"))
            {
                return;
            }
            Holders.StaticHolder163.SetHandled(process, true);
        }

        public override void ExecuteSwapUpdate(Process process, ProcessOutput output) 
        {
            CancellationToken cancellationToken = default;
            IDbTransaction transaction = Holders.SelfHolder122.GetTransaction(ref cancellationToken);
            IDbCommand command = Holders.SelfHolder045.CreateCommand(Holders.SelfHolder059.GetConnection());       

            try
            {                
                Holders.SelfHolder044.SetTransaction(command, transaction);
                Holders.SelfHolder016.SetConnection(command, Holders.SelfHolder100.GetConnection(transaction));
                Holders.StaticHolder134.SetCommandText(command, "select \"version\" from t_version;");
                IDataReader reader = (IDataReader)Holders.SelfHolder097.Execute(command, ExecuteScalarMode.Reader, cancellationToken);

                try
                {
                    string version = Holders.SelfHolder035.Concat(Holders.StaticHolder086.GetVersionPart(Holders.SelfHolder163.GetVersion(Holders.SelfHolder143.GetAssemblyName(Holders.SelfHolder089.GetAssembly()))).ToString(), ".");
                    if (Holders.SelfHolder086.Read(reader))
                    {
                        version = Holders.SelfHolder035.Concat(version, Holders.StaticHolder006.GetString(reader, 0));
                    }
                    Holders.SelfHolder095.SetResult(output, process, version);
                }
                finally
                {
                    if (reader != null)
                    {
                        Holders.StaticHolder114.Dispose(reader);
                    }
                }
            }
            finally
            {
                if (command != null)
                {
                    Holders.StaticHolder114.Dispose(command);
                }
            }
        }
    }
}

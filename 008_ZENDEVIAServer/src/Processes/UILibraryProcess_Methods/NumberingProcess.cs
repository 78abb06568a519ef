using System.Collections.Generic;
using System.Data;
using System.Threading;
using VCLib.Common;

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
            string name = Holders.SlotHolder071.GetName(process);

            if (!Holders.StaticHolder045.AreEqual(name, "GenerateNumberProcess"))
            {
                if (!Holders.StaticHolder045.AreEqual(name, "ServerConfigurationProcess"))
                {
                    return;
                }
            }
            else
            {
                Holders.StaticHolder163.SetHandled(process, true);
                return;
            }
            value = Holders.SlotHolder055.GetValue(process) as string;
            result = Holders.StaticHolder033.GetItem(Holders.SlotHolder020.GetSettings(), value);

            if (Holders.StaticHolder045.AreEqual(value, "GetDateTime"))
            {
                Holders.SelfHolder095.SetResult(output, process, Holders.StaticHolder015.GetNow());
                return;
            }

            Holders.SelfHolder095.SetResult(output, process, result);
        }

        public override void ExecuteSwapUpdate(Process process, ProcessOutput output)
        {
            CancellationToken cancellationToken = default;
            if (Holders.StaticHolder045.AreEqual(Holders.SlotHolder071.GetName(process), "GenerateNumberProcess"))
            {
                int entityId = (int)Holders.StaticHolder096.GetParameter(process, "EntityID");
                string numberName = (string)Holders.StaticHolder096.GetParameter(process, "NumberName");
                object count = Holders.StaticHolder096.GetParameter(process, "Count");
                IDbTransaction transaction = Holders.SelfHolder122.GetTransaction(ref cancellationToken);
                IDbCommand command = Holders.SelfHolder045.CreateCommand(Holders.SelfHolder059.GetConnection());

                try
                {
                    Holders.SelfHolder016.SetConnection(command, Holders.SelfHolder100.GetConnection(transaction));
                    Holders.SelfHolder044.SetTransaction(command, transaction);
                    Holders.StaticHolder134.SetCommandText(command, "sp_GenerateNumber");
                    Holders.StaticHolder102.SetCommandType(command, System.Data.CommandType.StoredProcedure);
                    Holders.StaticHolder139.Add(Holders.StaticHolder094.GetParameters(command), Holders.SelfHolder001.CreateParameter(Holders.SelfHolder059.GetConnection(), "EntityID", entityId));
                    Holders.StaticHolder139.Add(Holders.StaticHolder094.GetParameters(command), Holders.SelfHolder001.CreateParameter(Holders.SelfHolder059.GetConnection(), "NumberName", numberName));

                    if (count != null)
                    {
                        Holders.StaticHolder139.Add(Holders.StaticHolder094.GetParameters(command), Holders.SelfHolder001.CreateParameter(Holders.SelfHolder059.GetConnection(), "count", (int)count));
                    }

                    int number = (int)Holders.SelfHolder097.Execute(command, ExecuteScalarMode.Scalar, cancellationToken);

                    if (number == -1)
                    {
                        Holders.SlotHolder130.SetError(process, "Ошибка выполнения процедуры 'sp_GenerateNumber'.");
                    }

                    Holders.SelfHolder095.SetResult(output, process, number);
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
}

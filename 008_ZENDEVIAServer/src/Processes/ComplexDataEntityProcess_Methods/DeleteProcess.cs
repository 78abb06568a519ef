/*
 * Registers one process, "Delete", with the process framework, keeping whatever the base class
 * already lists. Execute reacts only in the Before stage, and only when the process value is a
 * ProcessItem.
 */
using System.Collections.Generic;
using VCLib.Common;

namespace Processes.Delete
{
    class DeleteProcess : ProcessFramework.ProcessHandlerBase
    {
        public override List<Entries.ProcessDescriptor> GetProcesses()
        {
            List<Entries.ProcessDescriptor> processes = base.GetProcesses();
            processes.Add(new Entries.ProcessDescriptor("Delete", null));
            return processes;
        }

        public override void Execute(ProcessStatus status, Process process, ProcessOutput output)
        {
            if (status == ProcessStatus.Before && process.Value is ProcessItem)
            {
                _ = (ProcessItem)process.Value;
                string.Equals(process.ProcessDefinitionName, "Delete");
            }
        }
    }
}

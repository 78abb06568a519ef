using System;
using System.Collections.Generic;
using System.Linq;
using Entries;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace Entries
{
    /// <summary>A process a handler takes part in: its name, and the DataName of its entity (null: any).</summary>
    public class ProcessDescriptor
    {
        public ProcessDescriptor(string name, string entityName)
        {
            Name = name;
            EntityName = entityName;
        }

        public string Name { get; }
        public string EntityName { get; }

        public bool Matches(string name, string dataName)
        {
            return string.Equals(Name, name, StringComparison.Ordinal) && (EntityName == null || string.Equals(EntityName, dataName, StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace VCLib.Common
{
    /// <summary>
    /// The phases a handler is told of, in order: Before, Starting, (execute), NewObjectPropertiesInserted (a created object),
    /// Started (before the database write), Saved (after it; Remove after a delete), Finished (after the commit).
    /// </summary>
    public enum ProcessStatus { Before, Starting, NewObjectPropertiesInserted, Started, Saved, Remove, Finished }
}

namespace ProcessFramework
{
    /// <summary>A process handler: the processes it runs and is told of (name and entity), and its part in each step of a process.</summary>
    public abstract class ProcessHandlerBase
    {
        /// <summary>The processes the handler runs.</summary>
        public virtual List<ProcessDescriptor> GetProcesses() => new List<ProcessDescriptor>();
        /// <summary>The processes the handler is told of.</summary>
        public virtual List<ProcessDescriptor> GetRegistrations() => new List<ProcessDescriptor>();
        public virtual void Execute(ProcessStatus status, Process process, ProcessOutput output) { }
        public virtual void ExecuteProcess(Process process, ProcessOutput output) { }
        /// <summary>The database step, in the process's transaction.</summary>
        public virtual void ExecuteSwapUpdate(Process process, ProcessOutput output) { }
        /// <summary>The step after the commit.</summary>
        public virtual void BuildKernelInsert(Process process, ProcessOutput output) { }

        public bool Handles(string name, string dataName)
        {
            return GetProcesses().Concat(GetRegistrations()).Any(d => d.Matches(name, dataName));
        }
    }
}

namespace VCLib.Server
{
    /// <summary>
    /// The process pipeline: a process goes step by step, in one transaction, to the handlers that name it (for its entity);
    /// its sub-processes run after its database step; an error rolls back. One no handler names (nor sub-processes) is an error.
    /// </summary>
    public class ProcessPipeline : IProcessingObject
    {
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Process, ProcessOutput> outputs = new System.Runtime.CompilerServices.ConditionalWeakTable<Process, ProcessOutput>();
        private readonly SystemContainer container;

        public ProcessPipeline(SystemContainer container)
        {
            this.container = container;
        }

        public ProcessOutput Execute(Process process)
        {
            ProcessOutput output = new ProcessOutput();
            try
            {
                Run(process, output);
            }
            catch (Exception e)
            {
                output.AddError(e.Message);
            }
            return output;
        }

        public object PostProcess(ProcessOutput output, Process process) => output.HasErrors ? null : output.Value;

        /// <summary>The DataName a process is about: of its entity, else its "DataName" parameter.</summary>
        public static string GetDataName(Process process) => (process.Value as DataRecord)?.DataName ?? process["DataName"] as string;

        /// <summary>The output of a process being run (a handler reports the process's errors to it).</summary>
        public static ProcessOutput OutputOf(Process process) => outputs.TryGetValue(process, out ProcessOutput output) ? output : null;

        private void Run(Process process, ProcessOutput output)
        {
            outputs.AddOrUpdate(process, output);
            string name = process.ProcessDefinitionName, dataName = GetDataName(process);
            List<ProcessFramework.ProcessHandlerBase> handlers = container.Instances.OfType<ProcessFramework.ProcessHandlerBase>().Where(h => h.Handles(name, dataName)).ToList();
            if (handlers.Count == 0 && process.SubProcesses.Count == 0)
            {
                output.AddError("Неизвестный процесс: " + name + (dataName == null ? "" : " (" + dataName + ")"));
                return;
            }
            using (DbSession db = DbSession.Open())
            {
                List<Action> steps = new List<Action>
                {
                    () => RequestSession.Open(process),
                    () => handlers.ForEach(h => h.Execute(ProcessStatus.Before, process, output)),
                    () => handlers.ForEach(h => h.Execute(ProcessStatus.Starting, process, output)),
                    () => handlers.ForEach(h => h.ExecuteProcess(process, output)),
                    () => { if (name == EntityProcessHandler.Create) handlers.ForEach(h => h.Execute(ProcessStatus.NewObjectPropertiesInserted, process, output)); },
                    () => handlers.ForEach(h => h.Execute(ProcessStatus.Started, process, output)),
                    () => handlers.ForEach(h => h.ExecuteSwapUpdate(process, output)),
                    () => process.SubProcesses.ForEach(p => { if (!output.HasErrors) Run(p, output); }),
                    () => handlers.ForEach(h => h.Execute(name == EntityProcessHandler.Delete ? ProcessStatus.Remove : ProcessStatus.Saved, process, output)),
                    db.Commit,
                    () => handlers.ForEach(h => h.BuildKernelInsert(process, output)),
                    () => handlers.ForEach(h => h.Execute(ProcessStatus.Finished, process, output)),
                };
                foreach (Action step in steps)
                {
                    step();
                    if (output.HasErrors)
                        return;
                }
                API.ProcessQueue.RunSuccessor(process);
            }
        }
    }
}

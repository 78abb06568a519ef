using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace VCLib.Common
{
    /// <summary>A command for the server: its name, a value (often an entity) and named parameters.</summary>
    [Serializable]
    public partial class Process
    {
        public Process(string processDefinitionName)
        {
            ProcessDefinitionName = processDefinitionName;
        }

        public Process(string processDefinitionName, object value) : this(processDefinitionName)
        {
            Value = value;
        }

        public string ProcessDefinitionName { get; set; }
        public object Value { get; set; }
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public object this[string name]
        {
            get { object v; return Parameters.TryGetValue(name, out v) ? v : null; }
            set { Parameters[name] = value; }
        }

        public void AddParameter(string name, object value)
        {
            Parameters[name] = value;
        }

        /// <summary>The processes run as part of this one, after its own database step, in its transaction (on the server only).</summary>
        [JsonIgnore]
        public List<Process> SubProcesses { get; } = new List<Process>();

        public void AddSubProcess(Process process)
        {
            SubProcesses.Add(process);
        }

        /// <summary>Runs the process through the executor (on the client: the proxy to the server) and returns its result.</summary>
        public static object ExecuteInProxy(IProcessExecutor executor, Process process)
        {
            return executor.Execute(process);
        }
    }

    /// <summary>Runs processes: on the client the proxy to the server, on the server the process pipeline.</summary>
    public interface IProcessExecutor
    {
        object Execute(Process process);
    }

    /// <summary>Gives the executor for a process.</summary>
    public interface IDataController
    {
        IProcessExecutor GetLexem(Process process);
    }

    /// <summary>The data controller of this program (set by the client or server start).</summary>
    public static class DB
    {
        public static IDataController Controller { get; set; }
    }
}

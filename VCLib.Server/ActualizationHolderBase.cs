using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using ModuleHosting;
using VCLib.Common;
using VCLib.Common.ObjectEntity;
using VCLib.Entities;
using VCLib.Server;
using VCLib.Server.API;

namespace Processing
{
    /// <summary>
    /// A holder keeping dependent values up to date (settings loaded with its configuration): <see cref="RunProcess"/> queues
    /// a process, which actualizes when the queue runs it (<see cref="ExecuteActualization"/>).
    /// </summary>
    public abstract class ActualizationHolderBase : ProcessHolderBase
    {
        protected ActualizationHolderBase(string name) : base(name) { }

        protected override void LoadConfiguration()
        {
            base.LoadConfiguration();
            // The base configuration loads first, then the actualization infos.
            LoadActualizationInfos();
        }

        protected override void ClearListeners()
        {
            base.ClearListeners();
            // The base listeners are cleared before the infos are unloaded.
            UnloadActualizationInfos();
        }

        protected virtual void LoadActualizationInfos() { }
        protected virtual void UnloadActualizationInfos() { }

        /// <summary>
        /// Sealed so that every holder keeps this two-pass routing.
        /// </summary>
        public sealed override void ExecuteProcess(Process process, ProcessOutput output)
        {
            // The same process instance comes here twice. From a client it is not queued, and
            // RunProcess may queue it. When the queue runs it, IsQueued is true and the
            // actualization is done.
            if (ProcessQueue.IsQueued(process))
                ExecuteActualization(process, output);
            else
                RunProcess(process, output);
        }

        public virtual void RunProcess(Process process, ProcessOutput output) { }
        public virtual void ExecuteActualization(Process process, ProcessOutput output) { }
    }
}

namespace VCLib.Server.API
{
    public delegate void ErrorHandlingMethod(Exception exception);

    /// <summary>The server's queue of processes run later, one by one on its thread, each in its own transaction, then its successor.</summary>
    public static class ProcessQueue
    {
        private static readonly LinkedList<(Process Process, ErrorHandlingMethod OnError)> queue = new LinkedList<(Process, ErrorHandlingMethod)>();
        /// <summary>
        /// Keyed by instance, so the entries go away with their processes. Only presence matters,
        /// and the value is null. The mark is never removed, so a process stays "queued" after it
        /// has run.
        /// </summary>
        private static readonly ConditionalWeakTable<Process, object> queued = new ConditionalWeakTable<Process, object>();
        /// <summary>
        /// Also keyed by instance: a successor lives as long as its process.
        /// </summary>
        private static readonly ConditionalWeakTable<Process, Process> successors = new ConditionalWeakTable<Process, Process>();
        private static Thread worker;

        /// <param name="first">put before the processes waiting</param>
        public static void Enqueue(Process process, bool first = false) => Enqueue(process, first, null);

        internal static void Enqueue(Process process, bool first, ErrorHandlingMethod onError)
        {
            lock (queue)
            {
                // The mark is set under the lock before the worker can take the process, so
                // ExecuteProcess already sees IsQueued as true when the process runs.
                queued.AddOrUpdate(process, null);
                // A first process goes ahead of the waiting ones, but never ahead of the one
                // already running.
                if (first)
                    queue.AddFirst((process, onError));
                else
                    queue.AddLast((process, onError));
                // The worker is created on the first Enqueue, under the lock, so there is only
                // one. Its loop never ends, so it is never created again.
                if (worker == null)
                {
                    // A background thread, so the waiting worker does not keep the program from
                    // exiting.
                    worker = new Thread(Run) { Name = "ProcessQueue", IsBackground = true };
                    // The worker does not inherit the caller's execution context, such as a web
                    // request's AsyncLocal CurrentScope, which would otherwise stay with it for
                    // every later process.
                    using (ExecutionContext.SuppressFlow())
                        worker.Start();
                }
                // Wakes the worker if it waits. Pulse is only allowed while holding the lock.
                Monitor.Pulse(queue);
            }
        }

        /// <summary>The process is run from the queue (not started by a client).</summary>
        public static bool IsQueued(Process process) => queued.TryGetValue(process, out _);

        /// <summary>The process run when this one has finished (made when asked for with create).</summary>
        public static Process Successor(Process process, bool create)
        {
            // Without create, this returns null when there is no successor. With create, an empty
            // batch is made.
            if (!successors.TryGetValue(process, out Process next) && create)
                successors.Add(process, next = ProcessHelper.CreateBatch(new List<Process>()));
            return next;
        }

        /// <summary>Queues the successor of a finished process, if it has one.</summary>
        public static void RunSuccessor(Process process)
        {
            // A successor batch that was never given subprocesses is not queued.
            if (successors.TryGetValue(process, out Process next) && next.SubProcesses.Count > 0)
                Enqueue(next);
        }

        private static void Run()
        {
            while (true)
            {
                (Process Process, ErrorHandlingMethod OnError) item;
                lock (queue)
                {
                    // This is a loop, not an if: after waking, the queue is checked again before
                    // taking from it.
                    while (queue.Count == 0)
                        Monitor.Wait(queue);
                    item = queue.First.Value;
                    // The item is taken under the lock but run outside it, so Enqueue is not
                    // blocked while a process runs.
                    queue.RemoveFirst();
                }
                ProcessOutput output = ModuleStarter.CurrentStarter().Container.Resolve<IProcessingObject>().Execute(item.Process);
                if (output.HasErrors)
                {
                    Log.Error("Очередь процессов | {0}: {1}", item.Process.ProcessDefinitionName, string.Join("; ", output.Errors));
                    // The handler gets one exception for all errors. For example, errors "A" and
                    // "B" become the message "A; B".
                    item.OnError?.Invoke(new InvalidOperationException(string.Join("; ", output.Errors)));
                }
            }
        }
    }

    /// <summary>Processes given to the server's queue together.</summary>
    public class ProcessPack
    {
        public ProcessPack(List<Process> processes, bool first)
        {
            Processes = processes;
            First = first;
        }

        public List<Process> Processes { get; }
        public bool First { get; }
    }

    public static class Server
    {
        public static ProcessPack CreatePack(List<Process> processes, bool first, object context) => new ProcessPack(processes, first);

        /// <summary>Queues the processes of the pack; an error of one of them goes to the error handler.</summary>
        public static void AddProcessesPackToProcessing(ProcessPack pack, object session, object owner, ErrorHandlingMethod onError, object state)
        {
            // Each first Enqueue goes to the head, so the pack is given in reverse to keep its
            // order there. For example, with pack A, B, C and queue X, enqueueing C, B, A gives A,
            // B, C, X.
            foreach (Process p in pack.First ? Enumerable.Reverse(pack.Processes) : pack.Processes)
                ProcessQueue.Enqueue(p, pack.First, onError);
        }
    }

    public static class ProcessExtensions
    {
        public static Process GetSuccessorProcess(this Process process, bool create) => ProcessQueue.Successor(process, create);
    }
}

namespace VCLib.Common.ObjectEntity
{
    /// <summary>An entity class: its code (DataName), key attribute, base classes and caption (its DataName).</summary>
    public class EntityClass
    {
        private EntityClass(ObjectDefinition definition)
        {
            Definition = definition;
        }

        public ObjectDefinition Definition { get; }
        public string Code => Definition.DataName;
        public FieldDefinition KeyAttribute => Definition.KeyField;
        public EntityClass Metadata => this;
        public EntityClass Caption => this;
        public string Text => Definition.DataName;

        /// <summary>
        /// An unknown code throws instead of giving an empty class.
        /// </summary>
        public static EntityClass Get(string code) => new EntityClass(ObjectDefinition.Get(code) ?? throw new ArgumentException("Неизвестная сущность: " + code));

        /// <summary>The class and its registered base classes, the class first.</summary>
        public IEnumerable<EntityClass> GetClassHierarchy()
        {
            // The walk stops before DataRecord. Types that are not registered are skipped, but
            // their base types are still visited.
            for (Type t = Definition.Type; t != null && t != typeof(DataRecord); t = t.BaseType)
                if (EntityStore.Registered(t) is ObjectDefinition d)
                    yield return new EntityClass(d);
        }

        /// <summary>The stored record of the class by its key.</summary>
        public DataRecord FromKey(object key) => Definition.CreateRecord(SessionContext.Current, key);
    }

    public class AttributeSet : List<ParameterSet>
    {
        public AttributeSet(ParameterSet[] paths) : base(paths) { }
    }

    /// <summary>The object members the actualization reads and writes on records.</summary>
    public static class ObjectEntityExtensions
    {
        /// <summary>The stored record anew (its current version).</summary>
        public static DataRecord GetCurrentVersion(this DataRecord r) => DataLoader.Load<DataRecord>(r) ?? r;

        /// <summary>Reads the record's stored fields again.</summary>
        public static void Refresh(this DataRecord r)
        {
            // The session is open only for the load.
            using (DbSession.Open())
                EntityStore.LoadFields(r);
        }

        public static void LoadAttributes(this DataRecord r, ProcessInfo info) => QueryExecutor.Load(r, info.Nodes);

        /// <summary>The server keeps records in their own instances: one kept as modified is written with the process.</summary>
        public static void SaveToLocalCache(this DataRecord r, bool modified) => RowStates.MarkChanged(r, modified);

        public static void AddAttrRelation(this DataRecord r, AttributeRef attribute, object value) => r.Fields[attribute.Name].Value = value;

        public static object GetValue(this DataRecord r, AttributeRef attribute) => r.Fields[attribute.Name].Value;

        /// <summary>The value an expression of the record (a setting's lexem) gives in it, read as far as needed.</summary>
        public static object GetValue(this DataRecord r, QueryNode expression) => QueryExecutor.Value(r, expression);

        /// <summary>The record at the end of the path.</summary>
        public static DataRecord GetReferencedItem(this DataRecord r, ParameterSet path) => QueryExecutor.Value(r, path) as DataRecord;

        /// <summary>Sets the field at the end of the path (of the record the path leads to; none when a link on the path is empty).</summary>
        public static void SetValue(this DataRecord r, ParameterSet path, object value)
        {
            // The owner is the record that the path without its last step leads to. For names
            // Company, Address, City, that is the field City of Company.Address. A single name
            // means the record itself.
            DataRecord owner = path.Names.Count > 1 ? r.GetReferencedItem(new ParameterSet(path.Steps.Take(path.Steps.Count - 1).ToArray())) : r;
            // An empty link on the way sets nothing and raises no error.
            if (owner != null)
                owner.Fields[path.Names.Last()].Value = value;
        }

        /// <summary>The process saving the record.</summary>
        public static Process ToProcess(this DataRecord r) => new Process("Save", r);

        public static void SetValue(this FieldValue field, object value) => field.Value = value;

        /// <summary>The entity a path from the class's records leads to (through its links and collections).</summary>
        public static EntityClass ResolveClass(this ParameterSet path, EntityClass start)
        {
            ObjectDefinition d = start.Definition;
            foreach (string name in path.Names)
            {
                // Names match ignoring case. No match, or two fields differing only in case,
                // throws.
                FieldDefinition f = d.Fields.Single(x => string.Equals(x.Name, name, StringComparison.OrdinalIgnoreCase));
                // A collection leads to its child table, and a link leads to its target type's
                // definition.
                d = f.IsCollection ? ObjectDefinition.ChildTable(d, f.Name, out _) : ObjectDefinition.Get(f.TargetType);
            }
            return EntityClass.Get(d.DataName);
        }
    }
}

namespace ErrorHandling
{
    /// <summary>The server's message protocol: what of an error is written, under which code.</summary>
    public static class MessageProtocolAnalyzer
    {
        public static string MessagePrefix(Exception exception) => exception.Message;

        /// <summary>
        /// The code is the full name of the source type.
        /// </summary>
        public static MessageCode MessageCode(Type source) => new MessageCode(source.FullName);
    }

    public class MessageCode
    {
        public MessageCode(string code)
        {
            Code = code;
        }

        public string Code { get; }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Common.Interface;
using VCLib.Entities;

namespace VCLib.Server
{
    /// <summary>Data access of the web API's code: queries, new records, and saves through the process pipeline.</summary>
    public static class SessionManager
    {
        /// <summary>When set, the queries and processes run are written to the trace.</summary>
        public static bool WriteLog { get; set; }

        /// <summary>Sets the entity (DataName) whose records the query looks at.</summary>
        public static void SetViewer(IQueryViewer query, string dataName) => query.Entity = dataName;

        public static void AddField(CodeTypeId query, ProcessInfo info) => query.AttachProcess(info);

        public static ItemList ExecuteQueryEx(CodeTypeId query)
        {
            Log("query " + query.Entity);
            return new ItemList(QueryExecutor.Find(query));
        }

        public static List<object> Select(TableCondition query)
        {
            Log("select " + query.Entity);
            return QueryExecutor.Select(query);
        }

        /// <summary>A new record of the entity.</summary>
        public static DataRecord GetProcessor(string dataName, bool isNew) => ObjectDefinition.Get(dataName).CreateNew();

        public static void SetValue(FieldValue field, object value) => field.Value = value;

        /// <summary>Saves the record.</summary>
        public static void UpdateViewer(DataRecord record) => Union(new List<Process> { new Process("Save", record) }, false);

        /// <summary>Runs the processes in one transaction (each in its own when <paramref name="separately"/>); an error stops them and is thrown.</summary>
        public static void Union(List<Process> processes, bool separately)
        {
            IProcessingObject pipeline = SystemContainer.Instance.Resolve<IProcessingObject>();
            using (DbSession session = separately ? null : DbSession.Open())
            {
                foreach (Process p in processes)
                {
                    Log(p.ProcessDefinitionName + " " + ProcessPipeline.GetDataName(p));
                    ProcessOutput output = pipeline.Execute(p);
                    if (output.HasErrors)
                        throw new InvalidOperationException(string.Join("; ", output.Errors));
                }
                session?.Commit();
            }
        }

        private static void Log(string text)
        {
            if (WriteLog)
                System.Diagnostics.Trace.WriteLine("SessionManager: " + text);
        }
    }
}

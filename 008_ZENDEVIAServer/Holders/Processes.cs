using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace Holders
{
    // a process: its name, value, parameters, result and errors
    public static partial class SlotHolder071
    {
        /// <summary>
        /// The code is the definition name, such as the "Save" and "Delete" that the actualization
        /// holder compares against.
        /// </summary>
        public static string GetCode(Process process) => process.ProcessDefinitionName;
    }

    public static partial class SlotHolder055
    {
        public static object GetProcessItem(Process process) => process.Value;
    }

    public static partial class StaticHolder096
    {
        /// <summary>
        /// Both methods read the same process indexer, so they always return the same object.
        /// </summary>
        public static object GetParameter(Process process, string name) => process[name];
        public static object GetParameterValue(Process process, string name) => process[name];
    }

    // the fields to read and the values of a record
    public static partial class SlotHolder129
    {
        public static void AddPath(ProcessInfo info, ParameterSet path) => info.AddPath(path);
    }

    public static partial class SlotHolder136
    {
        /// <summary>With false: the values read are taken as the stored ones (not changes of the record).</summary>
        public static void Refresh(DataRecord item, bool modified) => SetModified(item, modified);
        /// <summary>
        /// With true nothing happens. With false every field accepts its changes, so a later save
        /// sees nothing changed.
        /// </summary>
        public static void SetModified(DataRecord item, bool modified)
        {
            if (!modified)
                foreach (FieldValue f in item.Fields)
                    f.AcceptChanges();
        }
    }

    public static partial class SelfHolder004
    {
        /// <summary>The key of the item: the stored record known by its key only.</summary>
        public static DataRecord GetKey(DataRecord item) => item.Definition.CreateRecord(item.Session, item.Key);
    }

    public static partial class SelfHolder063
    {
        /// <summary>Adds the condition (a missing one, null, adds nothing).</summary>
        public static void Add(QueryCondition condition, QueryNode node)
        {
            if (node != null)
                condition.Add(node);
        }
    }

    public static partial class SelfHolder028
    {
        /// <summary>
        /// The query is run through QueryExecutor.Find. The caller gets a new list of the records
        /// found.
        /// </summary>
        public static List<DataRecord> Load(CodeTypeId query) => QueryExecutor.Find(query);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using Entries;
using Npgsql;
using ProcessFramework;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Server
{
    /// <summary>The server's processes on entities: load, query, save, delete, WebInit, WebCreate, and a user's session.</summary>
    public class EntityProcessHandler : ProcessHandlerBase
    {
        public const string Load = "Load", Query = "Query", Save = "Save", Delete = "Delete";
        public const string Init = "WebInitObjectProcess", Create = "WebCreateObjectProcess", Session = "GetSession";

        public override List<ProcessDescriptor> GetProcesses()
        {
            List<ProcessDescriptor> list = base.GetProcesses();
            list.AddRange(new[] { Load, Query, Save, Delete, Init, Create, Session }.Select(n => new ProcessDescriptor(n, null)));
            return list;
        }

        /// <summary>A new-object process gets its new record (of its "DataName") before the other handlers are told of it.</summary>
        public override void Execute(ProcessStatus status, Process process, ProcessOutput output)
        {
            if (status == ProcessStatus.Before && (process.ProcessDefinitionName == Init || process.ProcessDefinitionName == Create) && !(process.Value is DataRecord))
                process.Value = Definition(process).CreateNew();
        }

        public override void ExecuteProcess(Process process, ProcessOutput output)
        {
            switch (process.ProcessDefinitionName)
            {
                case Load:
                    DataRecord r = EntityStore.Load(Definition(process), process["Key"]);
                    if (r != null)
                        output.Entities.Add(r);
                    break;
                case Query:
                    output.Entities.AddRange(EntityStore.Query(Definition(process), (process["Condition"] as IDictionary<string, object>) ?? new Dictionary<string, object>(),
                        process["Order"] as string, Convert.ToInt32(process["Top"])));
                    break;
                case Init:
                    output.Entities.Add((DataRecord)process.Value);
                    break;
                case Save:
                case Create:
                    LinkResult check = ((DataRecord)process.Value).Check(new SettingEntity { FormName = process["FormName"] as string });
                    foreach (FieldError e in check.Errors)
                        output.AddError(e.FieldName + ": " + e.Message);
                    if (check.ErrorCount > 0)
                        output.Entities.Add((DataRecord)process.Value);
                    break;
                case Session:
                    output.SetResult(process, ReadSession(process["UserName"] as string, output));
                    break;
            }
        }

        public override void ExecuteSwapUpdate(Process process, ProcessOutput output)
        {
            string name = process.ProcessDefinitionName;
            if (name == Save || name == Create)
            {
                EntityStore.Save((DataRecord)process.Value);
                output.Entities.Add((DataRecord)process.Value);
            }
            else if (name == Delete)
                EntityStore.Delete((DataRecord)process.Value);
        }

        private static ObjectDefinition Definition(Process process)
        {
            string dataName = ProcessPipeline.GetDataName(process);
            return ObjectDefinition.Get(dataName ?? "") ?? throw new ArgumentException("Неизвестная сущность: " + dataName);
        }

        /// <summary>The user of that name in "VCLib"."BASE_USERS": id, name, full name, organisation id and name.</summary>
        private static Dictionary<string, object> ReadSession(string userName, ProcessOutput output)
        {
            using (NpgsqlCommand cmd = DbSession.Current.Command("SELECT \"UsersID\" AS \"UserId\", \"Name\" AS \"UserName\", \"FullName\", \"OrganizationID\" AS \"OrganizationId\", \"OrganizationName\" FROM \"VCLib\".\"BASE_USERS\" WHERE \"Name\" = @p0", userName))
            using (NpgsqlDataReader reader = cmd.ExecuteReader())
            {
                if (!reader.Read())
                {
                    output.AddError("Пользователь не найден: " + userName);
                    return null;
                }
                return Enumerable.Range(0, reader.FieldCount).ToDictionary(i => reader.GetName(i), i => reader.IsDBNull(i) ? null : reader.GetValue(i));
            }
        }
    }
}

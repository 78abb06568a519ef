using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Entries;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Server
{
    /// <summary>
    /// Answers a registered lexem's process on the server: "GetWebAlias" the entity's web alias, "GetUserGroups" the ids of
    /// the roles whose members name the session user.
    /// </summary>
    public class LexemProcessHandler : ProcessFramework.ProcessHandlerBase
    {
        private static readonly Dictionary<string, Func<Process, object>> evaluations = new Dictionary<string, Func<Process, object>>
        {
            ["GetWebAlias"] = p => WebApi.Holders.EntitiesWebAliasHolder.Find(((IList)p["Entities"])[0] as string)?.Entity,
            ["GetUserGroups"] = p => EntityStore.Query(ObjectDefinition.Get(typeof(RoleMember)), new Dictionary<string, object> { ["Source"] = SessionContext.Current.UserId }, null, 0)
                .Select(m => (Guid)((RoleMember)m).Role.Key).ToList(),
        };

        public override List<ProcessDescriptor> GetProcesses() => LexemRegistry.Types.Values
            .Where(t => typeof(ObjectLexem).IsAssignableFrom(t) && t.GetConstructor(Type.EmptyTypes) != null)
            .Select(t => ((ObjectLexem)Activator.CreateInstance(t)).ProcessName).Where(evaluations.ContainsKey).Select(n => new ProcessDescriptor(n, null)).ToList();

        public override void ExecuteProcess(Process process, ProcessOutput output) => output.SetResult(process, evaluations[process.ProcessDefinitionName](process));
    }
}

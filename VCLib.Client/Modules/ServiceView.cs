using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using CustomControls;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Client
{
    /// <summary>The channel to the server's process endpoint; client commands (<see cref="ClientCommandManager.Commands"/>) run in the client.</summary>
    public class ServerChannel : IDataController, IProcessExecutor
    {
        public ServerChannel(string url)
        {
            Url = url.TrimEnd('/') + "/process";
        }

        public string Url { get; }

        /// <summary>Runs the process on the server (in the session's user's name) and gives its output (its errors included).</summary>
        public ProcessOutput Run(Process process)
        {
            if (ClientContext.Current.Session != null)
                process["SessionUserId"] = ClientContext.Current.Session.UserId;
            if (ClientContext.Current.Session?.ClientModule != null)
                process["SessionClientModule"] = ClientContext.Current.Session.ClientModule;
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(Url);
            request.Method = "POST";
            request.ContentType = "application/json; charset=utf-8";
            byte[] body = Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(process));
            using (Stream s = request.GetRequestStream())
                s.Write(body, 0, body.Length);
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                ProcessOutput output = JsonConvert.DeserializeObject<ProcessOutput>(reader.ReadToEnd());
                // the wire does not say a number's type: a whole number that fits is the Int32 its callers take
                if (output.Value is long l && l >= int.MinValue && l <= int.MaxValue)
                    output.Value = (int)l;
                // nor a list's: a list of Guid texts (or an empty one) is the List<Guid> its callers take (the user's groups)
                else if (output.Value is JArray a && a.All(t => t.Type == JTokenType.String && Guid.TryParse((string)t, out _)))
                    output.Value = a.Select(t => Guid.Parse((string)t)).ToList();
                return output;
            }
        }

        /// <summary>Runs the process and gives its result value; the server's errors are thrown.</summary>
        public object Execute(Process process) => Checked(Run(process)).Value;

        /// <summary>Runs the process and gives the entities it read or saved; the server's errors are thrown.</summary>
        public System.Collections.Generic.List<DataRecord> Read(Process process) => Checked(Run(process)).Entities;

        private static ProcessOutput Checked(ProcessOutput output)
        {
            if (output.HasErrors)
                throw new InvalidOperationException(string.Join(Environment.NewLine, output.Errors));
            return output;
        }

        public IProcessExecutor GetLexem(Process process)
        {
            IProcessExecutor command;
            return ClientCommandManager.Commands.TryGetValue(process.ProcessDefinitionName, out command) ? command : this;
        }

        public static ServerChannel Current => (ServerChannel)DB.Controller;
    }

    /// <summary>The organisation the session works for.</summary>
    public class SessionOrganization
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
    }

    /// <summary>The client's session: the user the server gave it to, and the user's organisation.</summary>
    public class ClientSession
    {
        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public string FullName { get; set; }
        public SessionOrganization Organization { get; set; }
        /// <summary>The client module the client works in (BaseForm.WorkIn).</summary>
        public string ClientModule { get; set; }

        public static ClientSession Current => ClientContext.Current.Session;
    }

    /// <summary>The running client's context: its session.</summary>
    public class ClientContext
    {
        public static ClientContext Current { get; } = new ClientContext();

        public ClientSession Session { get; set; }
    }

    /// <summary>The client's services: the channel to appSettings "ServerUrl", the session of appSettings "UserName", the link boxes' source.</summary>
    public class ServiceView : ModuleBase
    {
        public ServiceView(ModuleStarter starter) : base(starter) { }

        public override string ModuleCode => "VCLib";

        public override void RegisterDataProviders()
        {
            // the entities of VCLib (users, groups, the entities' list, ...): the records the server gives back of them
            foreach (Type t in typeof(DataRecord).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(DataRecord)) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null))
                ObjectDefinition.Register(ObjectDefinition.Get(t).DataName, t);
            ServerChannel channel = new ServerChannel(ConfigurationManager.AppSettings["ServerUrl"]);
            DB.Controller = channel;
            LinkBox.RecordSource = field => ObjectDefinition.Derived(ObjectDefinition.Get(field.TargetType)).SelectMany(d => new CommandEntity(d.DataName).GetEntities());
            Process process = new Process("GetSession");
            process.AddParameter("UserName", ConfigurationManager.AppSettings["UserName"]);
            JObject s = (JObject)channel.Execute(process);
            ClientSession session = new ClientSession
            {
                UserId = (Guid)s["UserId"],
                UserName = (string)s["UserName"],
                FullName = (string)s["FullName"],
                Organization = new SessionOrganization { Id = (Guid)s["OrganizationId"], Name = (string)s["OrganizationName"] },
            };
            ClientContext.Current.Session = session;
            SessionContext.Current = new SessionContext { UserId = session.UserId, UserName = session.UserName, OrganizationId = session.Organization.Id };
        }
    }
}

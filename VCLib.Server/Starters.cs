using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using DbScripts;
using Dialects;
using HolderRegistration;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using ModuleFramework;
using ModuleHosting;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;
using VCLib.WebApi.Scoped;

namespace VCLib.Server
{
    /// <summary>The server's own module: the VCLib entities, the entity process handler and the process pipeline.</summary>
    public class ServerStarter : ModuleBase
    {
        public ServerStarter(ModuleStarter starter) : base(starter) { }

        public override string Prefix => "VCLib";

        public override void RegisterEntities()
        {
            // Each type is registered under its definition's DataName.
            foreach (Type t in new[] { typeof(EntityCollection), typeof(UsersGroup), typeof(RoleCollection), typeof(RoleMember), typeof(PeopleObject), typeof(CompanyObject), typeof(Login), typeof(User), typeof(NewsBox) })
                Container.Entities.Register(ObjectDefinition.Get(t).DataName, t);
        }

        public override void RegisterHolders()
        {
            RegisterHolder(Container, new HolderKey(Prefix, "EntityProcessHandler"), typeof(EntityProcessHandler));
            RegisterHolder(Container, new HolderKey(Prefix, "LexemProcessHandler"), typeof(LexemProcessHandler));
            // This pipeline is what both the process queue and POST /process resolve to execute.
            Container.Register<IProcessingObject>(new ProcessPipeline(Container));
        }
    }

    /// <summary>Reads a <see cref="Process"/> as the client writes it; an object with a DataName is an entity, one with a "$type" of that type.</summary>
    public static class ProcessJson
    {
        public static Process Read(string json)
        {
            JObject o = JObject.Parse(json);
            Process p = new Process((string)o["ProcessDefinitionName"]) { Value = ToValue(o["Value"]) };
            // Missing Parameters, or Parameters that are not an object, give a process without
            // parameters.
            foreach (JProperty x in (o["Parameters"] as JObject)?.Properties() ?? Enumerable.Empty<JProperty>())
                p[x.Name] = ToValue(x.Value);
            return p;
        }

        private static object ToValue(JToken t)
        {
            switch (t)
            {
                // The cases are checked in order: an object with a DataName is a record even if it
                // also has a "$type". Other objects become dictionaries, with their values
                // converted recursively.
                case JObject o when o["DataName"] != null:
                    return o.ToObject<DataRecord>();
                case JObject o when o["$type"] != null:
                    // Auto type names are resolved only through EntityBinder.
                    return o.ToObject<object>(JsonSerializer.Create(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto, SerializationBinder = new EntityBinder() }));
                case JObject o:
                    return o.Properties().ToDictionary(x => x.Name, x => ToValue(x.Value));
                case JArray a:
                    return a.Select(ToValue).ToList();
                // Json.NET reads integers as long. Those that fit become int, so 5 becomes an int
                // and 3000000000 stays a long.
                case JValue v when v.Value is long l && l >= int.MinValue && l <= int.MaxValue:
                    return (int)l;
                default:
                    return (t as JValue)?.Value;
            }
        }

        /// <summary>Binds only the program's own types: the framework's and those of the assemblies built on it.</summary>
        private sealed class EntityBinder : ISerializationBinder
        {
            private static readonly DefaultSerializationBinder inner = new DefaultSerializationBinder();

            public Type BindToType(string assemblyName, string typeName)
            {
                Type t = inner.BindToType(assemblyName, typeName);
                string framework = typeof(DataRecord).Assembly.GetName().Name;
                // Allowed are the framework assembly itself, or an assembly that references it
                // directly by name. An assembly that only references it indirectly is rejected.
                if (t.Assembly != typeof(DataRecord).Assembly && !t.Assembly.GetReferencedAssemblies().Any(n => n.Name == framework))
                    throw new JsonSerializationException("Type not allowed: " + typeName);
                return t;
            }

            public void BindToName(Type serializedType, out string assemblyName, out string typeName)
                => inner.BindToName(serializedType, out assemblyName, out typeName);
        }
    }
}

namespace VCLib.SchemaServer
{
    /// <summary>Deploys the database at start when it is new: creates it, runs its Scripts and Records through the POSTGRE dialect.</summary>
    public class SchemaServerStarter : ModuleBase
    {
        public SchemaServerStarter(ModuleStarter starter) : base(starter) { }

        public override string Prefix => "SchemaServer";

        public override void OnStarting()
        {
            string cs = ServerSettings.ConnectionString;
            SqlDialect dialect = SqlDialect.CreateDialect("POSTGRE");
            // An existing database is left as it is, so the scripts and records run only when it
            // is first created.
            if (dialect.DatabaseExists(cs))
                return;
            // The new database is created with the locale "C.UTF-8".
            dialect.CreateDatabase(cs, "C.UTF-8");
            using (System.Data.IDbConnection c = dialect.CreateConnection(cs))
            {
                c.Open();
                ScriptExecutor x = new ScriptExecutor(dialect, c);
                x.EventMessage += m => Console.Write(m);
                // Scripts run before Records, so the records are loaded into the schema the
                // scripts made.
                x.ExecuteScripts(ServerSettings.DatabaseFolder);
                x.ExecuteRecords(ServerSettings.DatabaseFolder);
            }
        }
    }
}

namespace VCLib.WebApi
{
    public enum WebApiMode { Full }

    /// <summary>
    /// The web host on 127.0.0.1:"ServerPort": POST /process runs a serialized Process and returns its ProcessOutput; the
    /// controllers of the assemblies "WebApiHolder" adds answer their routes.
    /// </summary>
    public class WebApiStarter : ModuleBase
    {
        private WebApplication app;

        public WebApiStarter(ModuleStarter starter, WebApiMode mode) : base(starter)
        {
            Mode = mode;
        }

        public WebApiMode Mode { get; }
        public override string Prefix => "WebApi";

        public override void RegisterHolders()
        {
            RegisterHolder(Container, new HolderKey("VCLib", "WebApiHolder"), typeof(Holders.WebApiHolder));
        }

        public override void OnStarting()
        {
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            // Listens on loopback only: requests come only from the same machine.
            builder.WebHost.UseKestrel(k => k.Listen(IPAddress.Loopback, ServerSettings.Port));
            builder.Services.AddSingleton<Providers.WebAppNameProvider>();
            // Exactly one WebApiHolder must be among the instances, or Single throws and the start
            // fails.
            Starter.Container.Instances.OfType<Holders.WebApiHolder>().Single().Configure(builder.Services.AddControllers());
            app = builder.Build();
            app.MapControllers();
            app.MapPost("/process", async context =>
            {
                string body = await new StreamReader(context.Request.Body).ReadToEndAsync();
                ProcessOutput output;
                // An AsyncLocal is set per request, so this scope follows the request's own async
                // flow and is not seen by other requests.
                CurrentScope.Application = new ScopedApplication(new ScopedStarter(Starter));
                try
                {
                    output = Starter.Container.Resolve<IProcessingObject>().Execute(ProcessJson.Read(body));
                }
                catch (JsonException e)
                {
                    output = new ProcessOutput();
                    output.AddError(e.Message);
                }
                context.Response.ContentType = "application/json; charset=utf-8";
                await context.Response.WriteAsync(JsonConvert.SerializeObject(output));
            });
            // Start is waited on here, so the module counts as started only once the host is
            // listening.
            app.StartAsync().GetAwaiter().GetResult();
        }

        public override void OnStopping()
        {
            // Does nothing if the host never started. Clearing the field makes a second stop do
            // nothing too.
            app?.StopAsync().GetAwaiter().GetResult();
            app = null;
        }
    }
}

namespace VCLib.WebApi.Scoped
{
    /// <summary>The starter of a web request: the modules and container of the program's starter.</summary>
    public class ScopedStarter : ModuleStarter
    {
        public ScopedStarter(ModuleStarter root) : base(root) { }
    }

    /// <summary>The application of a web request.</summary>
    public class ScopedApplication
    {
        private readonly ScopedStarter starter;

        public ScopedApplication(ScopedStarter starter)
        {
            this.starter = starter;
        }

        public ScopedStarter GetStarter() => starter;
    }

    /// <summary>The web request being served (its application), if any.</summary>
    public static class CurrentScope
    {
        private static readonly AsyncLocal<ScopedApplication> current = new AsyncLocal<ScopedApplication>();

        public static ScopedApplication Application
        {
            get => current.Value;
            set => current.Value = value;
        }

        public static object GetApplication() => current.Value;
    }
}

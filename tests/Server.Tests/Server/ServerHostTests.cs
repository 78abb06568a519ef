using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Text;
using Dialects;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ProcessFramework;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;
using Xunit;
using ZENDEVIA.ServerApp;

namespace Server.Tests.ServerTests
{
    /// <summary>The server started from ServerHost with its config file, on a database and a port of its own.</summary>
    public sealed class ServerFixture : IDisposable
    {
        public ServerFixture()
        {
            // Port 0 lets the system pick a free loopback port; the listener is stopped at once so
            // the server can bind that port itself.
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            // A database of its own per fixture, named by 12 hex digits of a new Guid, so no two
            // runs share data; Dispose drops it.
            ConnectionString = "Host=127.0.0.1;Port=5432;Database=zendevia_test_" + Guid.NewGuid().ToString("N").Substring(0, 12) + ";Username=postgres;Password=postgres";
            string config = Path.Combine(Path.GetTempPath(), "zendevia-server-" + Port + ".config");
            // Each Replace must match the App.config text exactly; otherwise it changes nothing
            // and the server keeps port 5080 and the database named there.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(SchemaTests.Root(), "008_ZENDEVIAServer/App.config"))
                .Replace("Host=127.0.0.1;Port=5432;Database=zendevia;Username=postgres;Password=postgres", ConnectionString)
                .Replace("\"ServerPort\" value=\"5080\"", "\"ServerPort\" value=\"" + Port + "\""));
            // Must be set before Start, so the host reads this copy of the config.
            AppContext.SetData("APP_CONFIG_FILE", config);
            ServerHost.Start();
        }

        public int Port { get; }
        public string ConnectionString { get; }
        private readonly HttpClient http = new HttpClient();

        public ProcessOutput Run(Process process, JsonSerializerSettings settings = null)
        {
            // Blocks on Result. The settings, when given, change how the process is serialized.
            HttpResponseMessage r = http.PostAsync("http://127.0.0.1:" + Port + "/process", new StringContent(JsonConvert.SerializeObject(process, settings), Encoding.UTF8, "application/json")).Result;
            // The body is read whatever the status code, so a failed process comes back as errors
            // in the output.
            return JsonConvert.DeserializeObject<ProcessOutput>(r.Content.ReadAsStringAsync().Result);
        }

        /// <summary>The stored records of the entity whose field has that value (process Query).</summary>
        public List<DataRecord> Query(string dataName, string field, object value)
        {
            // The condition is a single field and its value.
            return Run(ServerHostTests.Named("Query", ("DataName", dataName), ("Condition", new Dictionary<string, object> { [field] = value }))).Entities;
        }

        /// <summary>A new record of the entity with those field values.</summary>
        public static DataRecord New(string dataName, params (string, object)[] values)
        {
            DataRecord r = ObjectDefinition.Get(dataName).CreateNew();
            foreach ((string field, object value) in values)
                r[field].Value = value;
            return r;
        }

        /// <summary>The record as the server's Save gives it back, with no errors.</summary>
        public DataRecord Saved(DataRecord r)
        {
            // Errors are checked before Single, so a rejected save fails here with its messages.
            ProcessOutput output = Run(new Process("Save", r));
            Assert.Empty(output.Errors);
            return output.Entities.Single();
        }

        public void Dispose()
        {
            // The server is stopped before its database is dropped.
            ServerHost.Stop();
            SqlDialect.CreateDialect("POSTGRE").DropDatabase(ConnectionString);
        }
    }

    /// <summary>The test classes that use the server: they share one (ServerHost is one per process) and run one after another.</summary>
    [CollectionDefinition("Server")]
    public class ServerCollection : ICollectionFixture<ServerFixture> { }

    [Collection("Server")]
    public class ServerHostTests
    {
        private readonly ServerFixture server;

        public ServerHostTests(ServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// The process by that name, with each parameter set by its key.
        /// </summary>
        internal static Process Named(string name, params (string, object)[] parameters)
        {
            Process p = new Process(name);
            foreach ((string key, object value) in parameters)
                p[key] = value;
            return p;
        }

        [Fact]
        public void StartDeploysDatabaseAndSecondStartLeavesIt()
        {
            Assert.True(SqlDialect.CreateDialect("POSTGRE").DatabaseExists(server.ConnectionString));
            // These values come from the config file written by the fixture.
            Assert.Equal(30000, ZENDEVIA.Server.Configuration.MessageTimeout);
            Assert.Equal("77", VCLib.SDProcessing.DataXmlProcessor.RegionCode);
            JObject session = (JObject)server.Run(Named("GetSession", ("UserName", "admin"))).Value;
            Assert.Equal("a0000000-0000-0000-0000-000000000001", (string)session["UserId"]);
            // 32 seeded list entries with ColorStyle 0 show the deployment filled its data.
            Assert.Equal(32, server.Query("ZENDEVIA.LISTS_ENTITY", "ColorStyle", 0).Count);
            DataRecord unit = server.Run(Named("WebCreateObjectProcess", ("DataName", "ZENDEVIA.UNIT"))).Entities.Single();

            // off the test's synchronization context, as a program runs: a holder's BackgroundWorker started under it would keep the test from ending
            System.Threading.Tasks.Task.Run(() => { ServerHost.Stop(); ServerHost.Start(); }).Wait();

            // After the restart the unit made before is still there, once, and the seeded group is
            // there once, so a second start neither redeploys nor seeds again.
            Assert.Single(server.Query("ZENDEVIA.UNIT", "UnitID", unit.Key));
            Assert.Single(server.Query("VCLib.USERS_GROUPS", "Name", "Все пользователи"));
            // An unknown user name comes back as an error that names it.
            Assert.Contains("nobody", server.Run(Named("GetSession", ("UserName", "nobody"))).Errors.Single());
        }

        /// <summary>
        /// Registered for Save and Delete of activities. At each status it is called with, it
        /// records how many rows with the record's key the current session sees.
        /// </summary>
        private sealed class PhaseProbe : ProcessHandlerBase
        {
            public readonly List<string> Seen = new List<string>();

            public override List<Entries.ProcessDescriptor> GetRegistrations()
            {
                return new List<Entries.ProcessDescriptor> { new Entries.ProcessDescriptor("Save", "ZENDEVIA.ACTIVITY"), new Entries.ProcessDescriptor("Delete", "ZENDEVIA.ACTIVITY") };
            }

            public override void Execute(ProcessStatus status, Process process, ProcessOutput output)
            {
                // DbSession.Current is the session of the process being run, so the count is the
                // row as that process sees it.
                using var cmd = DbSession.Current.Command("SELECT count(*) FROM \"ZENDEVIA\".\"ACTIVITY\" WHERE \"ActivityID\" = @p0", ((DataRecord)process.Value).Key);
                Seen.Add(status + ":" + cmd.ExecuteScalar());
            }
        }

        [Fact]
        public void EntityIsCreatedSavedReadFoundChangedAndDeleted()
        {
            PhaseProbe probe = new PhaseProbe();
            // Added to the running server; it is removed at the end of the test.
            ServerHost.GetStarter().Container.Instances.Add(probe);
            // The stock delete handler must handle this pair too, so the counts after Remove
            // reflect the real delete.
            Assert.Contains(ServerHost.GetStarter().Container.Instances.OfType<ProcessHandlerBase>(), h => h.GetType().FullName == "Processes.Delete.DeleteProcess" && h.Handles("Delete", "ZENDEVIA.ACTIVITY"));

            // A new, unsaved record from the server.
            DataRecord activity = server.Run(Named("WebInitObjectProcess", ("DataName", "ZENDEVIA.ACTIVITY"))).Entities.Single();
            Assert.True(activity.IsNew);
            activity["Name"].Value = "Приём пациентов";
            DataRecord unit = ObjectDefinition.Get("ZENDEVIA.UNIT").CreateNew();
            unit["Name"].Value = "чел.";
            DataRecord activityUnit = ObjectDefinition.Get("ZENDEVIA.ACTIVITY_UNIT").CreateNew();
            // The unit is new as well and is saved with the activity through its ActivityUnits.
            activityUnit["Unit"].Value = unit;
            ((AttachmentCollection)activity["ActivityUnits"]).Add(activityUnit);
            Assert.Empty(server.Run(new Process("Save", activity)).Errors);
            // The row shows from Saved on; the handler calls before it see none.
            Assert.Equal(new[] { "Before:0", "Starting:0", "Started:0", "Saved:1", "Finished:1" }, probe.Seen);

            DataRecord loaded = server.Run(Named("Load", ("DataName", "ZENDEVIA.ACTIVITY"), ("Key", activity.Key))).Entities.Single();
            Assert.Equal("Приём пациентов", loaded["Name"].Value);
            // The unit read back through the attachment shows the nested new records were saved
            // with the activity.
            Assert.Equal("чел.", ((DataRecord)((AttachmentCollection)loaded["ActivityUnits"]).Single()["Unit"].Value)["Name"].Value);
            Assert.Equal(activity.Key, server.Query("ZENDEVIA.ACTIVITY", "Name", "Приём пациентов").Single().Key);

            loaded["Name"].Value = "Приём";
            Assert.Empty(server.Run(new Process("Save", loaded)).Errors);
            Assert.Equal("Приём", server.Query("ZENDEVIA.ACTIVITY", "ActivityID", activity.Key).Single()["Name"].Value);

            // Cleared so only the delete's calls are compared.
            probe.Seen.Clear();
            Assert.Empty(server.Run(new Process("Delete", loaded)).Errors);
            // The row is there up to Started and gone from Remove on.
            Assert.Equal(new[] { "Before:1", "Starting:1", "Started:1", "Remove:0", "Finished:0" }, probe.Seen);
            Assert.Empty(server.Run(Named("Load", ("DataName", "ZENDEVIA.ACTIVITY"), ("Key", activity.Key))).Entities);
            // The attached rows go with the activity.
            Assert.Empty(server.Query("ZENDEVIA.ACTIVITY_UNIT", "Activity", activity.Key));
            ServerHost.GetStarter().Container.Instances.Remove(probe);
        }

        [Fact]
        public void OrganizationReadsBackWithItsCodesAndName()
        {
            DataRecord name = ServerFixture.New("ZENDEVIA.ORGANIZATION_NAME", ("NameFull", "ООО «Ромашка»"), ("NameShort", "Ромашка"));
            DataRecord organization = ServerFixture.New("ZENDEVIA.ORGANIZATION", ("ActualOrganizationName", name));
            ((AttachmentCollection)organization["ActorCodes"]).Add(ServerFixture.New("ZENDEVIA.ACTOR_CODE", ("Code", "7701000099")));
            ((AttachmentCollection)organization["ActorCodes"]).Add(ServerFixture.New("ORG.ACTOR_CODE", ("Code", "1027700000099")));
            server.Saved(organization);

            DataRecord loaded = server.Run(Named("Load", ("DataName", "ZENDEVIA.ORGANIZATION"), ("Key", organization.Key))).Entities.Single();
            // Sorted, since the order attachments load in is not fixed here; each code keeps its
            // own data name within the one collection.
            Assert.Equal(new[] { "ORG.ACTOR_CODE:1027700000099", "ZENDEVIA.ACTOR_CODE:7701000099" },
                ((AttachmentCollection)loaded["ActorCodes"]).Select(c => c.DataName + ":" + c["Code"].Value).OrderBy(x => x));
            DataRecord loadedName = (DataRecord)loaded["ActualOrganizationName"].Value;
            // The link reads back as a record of its own data name with its fields.
            Assert.Equal("ZENDEVIA.ORGANIZATION_NAME", loadedName.DataName);
            Assert.Equal("ООО «Ромашка»", loadedName["NameFull"].Value);
            Assert.Equal("Ромашка", loadedName["NameShort"].Value);
        }

        [Fact]
        public void UnknownProcessAndRejectedSaveComeBackAsErrors()
        {
            // An unknown process name comes back as an error naming it.
            Assert.Contains("NO_SUCH_PROCESS", server.Run(new Process("NO_SUCH_PROCESS")).Errors.Single());

            DataRecord activity = server.Run(Named("WebInitObjectProcess", ("DataName", "ZENDEVIA.ACTIVITY"))).Entities.Single();
            ProcessOutput output = server.Run(new Process("Save", activity));
            // A save with no name is rejected: the error is on the returned record's Name field
            // and nothing is stored.
            Assert.Contains("Заполните наименование", output.Errors.Single());
            Assert.NotNull(output.Entities.Single()["Name"].Error);
            Assert.Empty(server.Query("ZENDEVIA.ACTIVITY", "ActivityID", activity.Key));
        }
    }
}

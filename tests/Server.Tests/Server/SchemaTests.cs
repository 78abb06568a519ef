using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using ModuleHosting;
using VCLib.Entities;
using VCLib.Server;
using Xunit;

namespace Server.Tests.ServerTests
{
    public class SchemaTests
    {
        /// <summary>
        /// CallerFilePath is this source file's path at compile time; three levels up from its
        /// folder is the repository root, which holds the server's scripts and config.
        /// </summary>
        internal static string Root([CallerFilePath] string path = null) => Path.GetFullPath(Path.Combine(Path.GetDirectoryName(path), "../../.."));

        private static string Type(FieldDefinition f)
        {
            // Links get uuid, the same column type as Guid fields.
            if (f.IsLink || f.ValueType == typeof(Guid))
                return "uuid";
            if (f.ValueType == typeof(int))
                return "integer";
            if (f.ValueType == typeof(long))
                return "bigint";
            if (f.ValueType == typeof(decimal))
                return "numeric";
            if (f.ValueType == typeof(bool))
                return "boolean";
            if (f.ValueType == typeof(byte[]))
                return "bytea";
            // Any value type not matched above, strings included, becomes text.
            return f.ValueType == typeof(DateTime) ? "timestamp" : "text";
        }

        /// <summary>
        /// The table of each entity the server registers (but those a script of their own ships: "NN_SCHEMA.TABLE.sql"):
        /// columns named as its field keys, typed by their values.
        /// </summary>
        private static string Schema(string schema)
        {
            string folder = Path.Combine(Root(), "008_ZENDEVIAServer/Database/Scripts/POSTGRE");
            StringBuilder sql = new StringBuilder("CREATE SCHEMA IF NOT EXISTS \"" + schema + "\";\n");
            // Entities shipping a script of their own are left out. Ordinal order by table keeps
            // the generated text the same whatever the registration order or culture.
            foreach (ObjectDefinition d in ObjectDefinition.Registered.Where(d => d.Schema == schema && Directory.GetFiles(folder, "*_" + d.DataName + ".sql").Length == 0).OrderBy(d => d.Table, StringComparer.Ordinal))
                sql.Append("CREATE TABLE " + EntityStore.TableOf(d) + " (\n" + string.Join(",\n", EntityStore.Columns(d)
                    .Select(f => "  " + EntityStore.Quote(f.Name) + " " + Type(f) + (f.Name == d.KeyField?.Name ? " PRIMARY KEY" : ""))) + "\n);\n");
            return sql.ToString();
        }

        // ZENDEVIA_WRITE_SCHEMA=1 dotnet test --filter ShippedSchema: writes the schema files anew.
        [Fact]
        public void ShippedSchemaHasATableOfEachRegisteredEntity()
        {
            // Only entities registered by these four modules get tables; an entity from a module
            // missing here would be absent from the schema.
            ModuleStarter starter = new ModuleStarter(false);
            new ServerStarter(starter).RegisterEntities();
            new ZendeviaServerModules.ZendeviaServerModule(starter).RegisterEntities();
            new IxbeVel.Module.IxbeVelModule(starter).RegisterEntities();
            foreach (string schema in new[] { "VCLib", "ORG", "ZENDEVIA", "IxbeVel" })
            {
                string file = Path.Combine(Root(), "008_ZENDEVIAServer/Database/Scripts/POSTGRE", "01_" + schema + ".sql");
                // With the variable set, the file is written first, so the assertion below passes
                // by construction; otherwise any difference fails.
                if (Environment.GetEnvironmentVariable("ZENDEVIA_WRITE_SCHEMA") == "1")
                    File.WriteAllText(file, Schema(schema));
                Assert.Equal(Schema(schema), File.ReadAllText(file));
            }
        }
    }
}

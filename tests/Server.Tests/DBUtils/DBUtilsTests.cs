using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using DBUtils;
using DbScripts;
using Dialects;
using SqlBatchWriting;
using Xunit;

namespace Server.Tests.DBUtilsTests
{
    public class DBUtilsTests
    {
        /// <summary>
        /// Pooling is off so a closed connection does not stay open on the server and block
        /// DropDatabase. Each test appends the database name.
        /// </summary>
        private const string Server = "Host=127.0.0.1;Port=5432;Username=postgres;Password=postgres;Pooling=false;Database=";

        /// <summary>
        /// CallerFilePath is filled in at compile time, so Deploy is looked up beside this source
        /// file, not the build output.
        /// </summary>
        private static string Folder([CallerFilePath] string path = null) => Path.Combine(Path.GetDirectoryName(path), "Deploy");

        private static object Scalar(IDbConnection connection, string sql)
        {
            using IDbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            return command.ExecuteScalar();
        }

        private static XmlDocument Structure()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Path.Combine(Folder(), "Scripts", "01_Structure.xml"));
            return document;
        }

        [Fact]
        public void CreatesChecksAndDropsPostgresDatabase()
        {
            SqlDialect dialect = SqlDialect.CreateDialect("POSTGRE");
            // The "N" format gives 32 hex digits without dashes, a plain name unique to each run.
            string connString = Server + "dbutils_" + Guid.NewGuid().ToString("N");
            Assert.False(dialect.DatabaseExists(connString));
            dialect.CreateDatabase(connString, "C.UTF-8");
            try
            {
                Assert.True(dialect.DatabaseExists(connString));
                using IDbConnection connection = dialect.CreateConnection(connString);
                connection.Open();
                // count(*) returns bigint in PostgreSQL, hence 3L. The new database must already
                // have the three extensions.
                Assert.Equal(3L, Scalar(connection, "select count(*) from pg_extension where extname in ('uuid-ossp', 'pgcrypto', 'xml2')"));
            }
            finally
            {
                // The connection is declared inside try and is disposed before this drop, so it
                // cannot hold the database open.
                dialect.DropDatabase(connString);
            }
            Assert.False(dialect.DatabaseExists(connString));
            // An unknown dialect name throws a plain Exception with this message.
            Assert.Equal("Unknown SQL dialect: ORACLE", Assert.Throws<Exception>(() => SqlDialect.CreateDialect("ORACLE")).Message);
        }

        [Fact]
        public void DeploysScriptFolderIntoPostgres()
        {
            SqlDialect dialect = SqlDialect.CreateDialect("POSTGRE");
            string connString = Server + "dbutils_" + Guid.NewGuid().ToString("N");
            dialect.CreateDatabase(connString, "C.UTF-8");
            try
            {
                using IDbConnection connection = dialect.CreateConnection(connString);
                connection.Open();
                ScriptExecutor executor = new ScriptExecutor(dialect, connection);
                List<string> messages = new List<string>();
                executor.EventMessage += messages.Add;

                executor.ExecuteScripts(Folder());
                // Records are applied after the scripts; this folder yields 3.
                Assert.Equal(3, executor.ExecuteRecords(Folder()));

                // other dialects' folders and files are skipped, and so is the MSSQL2000 Database of the structure file
                Assert.Equal(new[] { "01_Structure.xml", "02_Seed.sql", "05_PgOnly.sql" },
                    messages.Where(m => m.StartsWith("Starting script - ")).Select(m => Path.GetFileName(m.Trim())));
                // The MSSQL2000 database of the structure file creates nothing here.
                Assert.Equal(0L, Scalar(connection, "select count(*) from information_schema.tables where table_name = 'T_MSSQL_ONLY'"));
                // structure: keys, constraints, added/altered/dropped columns, comment, domain, function, view, procedure
                Assert.Equal(5L, Scalar(connection, "select count(*) from pg_constraint where conname in ('PK_T_KIND', 'UQ_T_KIND_code', 'PK_T_ITEM', 'FK_T_KIND_T_ITEM_Kind', 'CK_T_ITEM_Price')"));
                // The column order shows Sku and Active added at the end and Old dropped.
                Assert.Equal("Id Name Price Kind Sku Active", Scalar(connection, "select string_agg(column_name, ' ' order by ordinal_position) from information_schema.columns where table_name = 'T_ITEM'"));
                Assert.Equal("NO", Scalar(connection, "select is_nullable from information_schema.columns where table_name = 'T_ITEM' and column_name = 'Name'"));
                // Column number 2 of T_KIND is code, so the comment text is read back with its
                // quote.
                Assert.Equal("Kind's code", Scalar(connection, "select col_description('\"ORG\".\"T_KIND\"'::regclass, 2)"));
                Assert.Equal(1L, Scalar(connection, "select count(*) from pg_indexes where indexname = 'IX_T_ITEM_Name'"));
                Assert.Equal(2L, Scalar(connection, "select count(*) from pg_proc where proname in ('F_TWICE', 'P_RESET')"));
                // seed script, upsert records (A updated, C inserted), XSLT records split into batches, records script, binary value
                Assert.Equal("A:Alpha's B:b C:Charlie PG:", Scalar(connection, "select string_agg(code || ':' || coalesce(title, ''), ' ' order by code) from \"ORG\".\"T_KIND\""));
                // Twice comes from the view and is the Id doubled, so Id 1 gives 2.
                Assert.Equal("1:Lamp:19.00:t:2 2:Desk:120.00:t:4", Scalar(connection,
                    "select string_agg(concat_ws(':', i.\"Id\", i.\"Name\", i.\"Price\", i.\"Active\", v.\"Twice\"), ' ' order by i.\"Id\") from \"ORG\".\"T_ITEM\" i join \"ORG\".\"V_ITEM\" v using (\"Id\")"));
                Assert.Contains(messages, m => m.Contains("'Lamp'") && !m.Contains("'Desk'")); // one batch per '--pgsql:go' of the XSLT output
                Assert.Equal(File.ReadAllBytes(Path.Combine(Folder(), "Binary", "logo.bin")), Scalar(connection, "select data from \"ORG\".\"T_FILE\" where name = 'logo'"));
            }
            finally
            {
                dialect.DropDatabase(connString);
            }
        }

        [Fact]
        public void ReportsTheFailingScript()
        {
            SqlDialect dialect = SqlDialect.CreateDialect("POSTGRE");
            // The maintenance database is used; nothing is created or dropped.
            string connString = Server + "postgres";
            // The temp folder holds a Scripts subfolder, and the executor is given its parent.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "dbutils_" + Guid.NewGuid().ToString("N"), "Scripts")).Parent.FullName;
            // The first batch succeeds and the second fails, so the error must name this file and
            // carry the server's message inside.
            File.WriteAllText(Path.Combine(folder, "Scripts", "bad.sql"), "select 1;\n--pgsql:go\nselect from nowhere;\n");
            try
            {
                using IDbConnection connection = dialect.CreateConnection(connString);
                connection.Open();
                Exception error = Assert.Throws<Exception>(() => new ScriptExecutor(dialect, connection).ExecuteScripts(folder));
                Assert.StartsWith("Script executing error (" + Path.Combine(folder, "Scripts", "bad.sql") + ")", error.Message);
                Assert.Contains("nowhere", error.InnerException.Message);
            }
            finally
            {
                // Recursive, so the Scripts folder and bad.sql go too.
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void GeneratesScriptOfStructureForEachDialect()
        {
            string pg = SqlDialect.CreateDialect("POSTGRE").GenerateScript(Structure());
            // Every PostgreSQL statement is followed by the "--pgsql:go" separator line.
            Assert.Contains("CREATE TABLE \"ORG\".\"T_KIND\" (\n  \"id\" integer GENERATED BY DEFAULT AS IDENTITY NOT NULL,\n  \"code\" varchar(20) NOT NULL,\n  \"title\" varchar(50)\n);\n--pgsql:go\n", pg);
            Assert.Contains("\n  \"Price\" numeric(10, 2) DEFAULT '0' NOT NULL,\n", pg);
            Assert.Contains("ALTER TABLE \"ORG\".\"T_ITEM\" ALTER COLUMN \"Name\" TYPE varchar(100) USING \"Name\"::varchar(100), ALTER COLUMN \"Name\" SET NOT NULL;\n--pgsql:go\n", pg);
            Assert.Contains("ALTER TABLE \"ORG\".\"T_ITEM\" ADD CONSTRAINT \"FK_T_KIND_T_ITEM_Kind\" FOREIGN KEY (\"Kind\") REFERENCES \"ORG\".\"T_KIND\" (\"id\") ON DELETE CASCADE;\n--pgsql:go\n", pg);
            Assert.Contains("CREATE INDEX \"IX_T_ITEM_Name\" ON \"ORG\".\"T_ITEM\" (\"Name\" DESC);\n", pg);

            // The Unicode string type turns varchar columns into nvarchar.
            string ms = SqlDialect.CreateDialect("MSSQL2000", StringDBType.Unicode).GenerateScript(Structure());
            Assert.Contains("IF SCHEMA_ID(N'ORG') IS NULL EXEC(N'CREATE SCHEMA [ORG]')\ngo\nEXEC sp_addtype N'Code', N'varchar(10)', 'NULL'\ngo\n", ms);
            Assert.Contains("CREATE TABLE [ORG].[T_ITEM] (\n  [Id] int NOT NULL,\n  [Name] nvarchar(50) NULL,\n  [Price] decimal(10, 2) CONSTRAINT [DF_T_ITEM_Price] DEFAULT '0' NOT NULL,\n", ms);
            Assert.Contains("ALTER TABLE [ORG].[T_ITEM] ADD CONSTRAINT [PK_T_ITEM] PRIMARY KEY CLUSTERED ([Id] ASC)\ngo\n", ms);
            Assert.Contains("ALTER TABLE [ORG].[T_ITEM] ADD [Active] bit DEFAULT '1' NOT NULL\ngo\nALTER TABLE [ORG].[T_ITEM] ALTER COLUMN [Name] nvarchar(100) NOT NULL\ngo\nALTER TABLE [ORG].[T_ITEM] DROP COLUMN [Old]\ngo\n", ms);
            // When code is null the computed key holds id, otherwise null, so rows with a null
            // code stay distinct while non-null codes must be unique.
            Assert.Contains("ALTER TABLE [ORG].[T_KIND] ADD [UQ_T_KIND_code_KEY] AS (CASE WHEN [code] IS NULL THEN [id] END)\ngo\nALTER TABLE [ORG].[T_KIND] ADD CONSTRAINT [UQ_T_KIND_code] UNIQUE ([code] ASC, [UQ_T_KIND_code_KEY])\ngo\n", ms);
            // A single quote inside a literal is doubled.
            Assert.Contains("EXEC sp_addextendedproperty N'MS_Description', N'Kind''s code', N'user', N'ORG', N'table', N'T_KIND', N'column', N'code'\ngo\n", ms);
            Assert.Contains("CREATE NONCLUSTERED INDEX [IX_T_ITEM_Name] ON [ORG].[T_ITEM] ([Name] DESC)\ngo\n", ms);
            Assert.Contains("CREATE TABLE [dbo].[T_MSSQL_ONLY] (\n  [Id] int NOT NULL\n)\ngo\n", ms);
        }

        [Theory]
        [InlineData("MSSQL2000", "go")]
        [InlineData("POSTGRE", "--pgsql:go")]
        public void SplitsBatchesAtSeparatorLines(string dialect, string separator)
        {
            List<string> batches = new List<string>();
            using (BatchScriptWriter writer = new BatchScriptWriter(dialect, batches.Add))
            {
                // Separator lines match in any case and with trailing spaces. Lines are trimmed,
                // blank lines dropped and CRLF rewritten as Environment.NewLine. The last batch,
                // having no separator, comes out on Flush.
                writer.Write("  select 1\r\n" + separator + " \r\n\r\nselect 2\n\tselect 3  \n" + separator.ToUpper() + "\nselect 4");
                writer.Flush();
            }
            string n = Environment.NewLine;
            Assert.Equal(new[] { "select 1" + n, "select 2" + n + "select 3" + n, "select 4" + n }, batches);
        }
    }
}

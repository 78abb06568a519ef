/*
 * Supplies PostgreSQL SQL templates and Npgsql connections to the shared dialect base. Its
 * templates are format strings with numbered placeholders, and connections are built from a raw
 * string or from separate credentials, or parsed back into parts.
 */
using System;
using System.Data;

using Npgsql;

using Connections;
using Dialects;


namespace Postgres.Provider
{
	internal partial class PostgresProvider : SqlDialect
	{
		public override string DialectName => "POSTGRE";

		public override string ParameterPrefix => ":";
		
		/// <summary>
		/// Runs inside an anonymous DO block: {2} runs if any row of {0} matches {1}, otherwise
		/// {3}.
		/// </summary>
		public override string DivisionExistsTemplate => "do\r\n$$\r\nbegin\r\n\tif exists (select * from {0} where {1})\r\n\tthen\r\n\t\t{2};\r\n\telse\r\n\t\t{3};\r\n\tend if;\r\nend\r\n$$;\r\n";
		
		public override string DefaultDatabase => "postgres";
		
		public override string DatabaseExistsQuery => "SELECT count(*) FROM pg_catalog.pg_database WHERE datname='{0}'";

		/// <summary>
		/// Terminates every other session on database {0}; pg_backend_pid() keeps the current
		/// session alive.
		/// </summary>
		public override string KillSessionsScript =>
			"SELECT pg_terminate_backend(pg_stat_activity.pid) FROM pg_stat_activity WHERE pg_stat_activity.datname = '{0}' AND pid <> pg_backend_pid();";
		
		public override string DropDatabaseFormat => "DROP DATABASE \"{0}\";";

		public override string CreateDatabaseFormat =>
			"CREATE DATABASE \"{0}\"  WITH OWNER = postgres ENCODING = 'UTF-8' TABLESPACE = pg_default LC_COLLATE = '{1}' LC_CTYPE = '{1}' CONNECTION LIMIT = -1  TEMPLATE template0;";

		public override string DefaultCollation => "Russian_Russia";

		public override string OptionalSuffix =>
			"CREATE EXTENSION IF NOT EXISTS \"uuid-ossp\";CREATE EXTENSION IF NOT EXISTS \"pgcrypto\";CREATE EXTENSION IF NOT EXISTS \"xml2\";";


		public override IDbConnection CreateConnection(string connectionString) => new NpgsqlConnection(connectionString);

		public override IDbConnection CreateConnectionWithCredentials(string server, string database, string userId, string password,
			bool integratedSecurity)
		{
			// "db:6543" yields host "db" and port 6543; "db", "db:x" or a null server keep the
			// host text and fall back to 5432.
			int portIndex = (server ?? string.Empty).IndexOf(':');

			int port = 0;
			if (portIndex > 0 && int.TryParse(server.Substring(portIndex + 1), out port))
			{
				server = server.Substring(0, portIndex);
			}
			else
			{
				port = 5432;
			}

			// CommandTimeout and Timeout are seconds, allowing long commands but a quick connect
			// failure.
			return new NpgsqlConnection(new NpgsqlConnectionStringBuilder
			{
				Host = server, Port = port, Database = database, Username = userId, Password = password,
				CommandTimeout = 1200, Timeout = 15
			}.ConnectionString);
		}

		protected override ConnectionInfo ParseConnectionString(string connectionString)
		{
			NpgsqlConnectionStringBuilder builder = new NpgsqlConnectionStringBuilder(connectionString);
			return new ConnectionInfo()
			{
				Server = builder.Host,
				UserId = builder.Username,
				Password = builder.Password,
				Database = builder.Database,
			};
		}
	}
}

/*
 * Supplies the SQL Server text templates and connections that the base SqlDialect methods fill in
 * with String.Format and run on a connection to master. ParseConnectionString splits a connection
 * string into parts, and CreateConnectionWithCredentials rebuilds a connection from them. Because
 * OptionalSuffix is null, creating a database never opens the second connection to the new
 * catalog.
 */
using System.Data.SqlClient;
using System.Data;
using Connections;
using Dialects;

namespace SqlServer
{
  internal partial class SqlServer2000Dialect : SqlDialect
  {
    public override string DialectName
    {
      get { return "MSSQL2000"; }
    }

    public override string ParameterPrefix
    {
      get { return "@"; }
    }
    public override string DivisionExistsTemplate
    {
      get { return "if exists (select * from {0} where DivisionID = {1})\r\n\t{2}\r\nelse\r\n\t{3}"; }
    }
    public override string DefaultDatabase
    {
      get { return "master"; }
    }

    public override string DatabaseExistsQuery
    {
      // {0} receives the catalog name with single quotes doubled by EscapeLiteral, so a count
      // above zero means the database exists.
      get { return "select count(*) from sysdatabases where name = '{0}'"; }
    }

    public override string KillSessionsScript
    {
      // Concatenates a "kill N;" statement for each session whose dbid matches the named database,
      // then executes the whole string; RecreateDatabase runs this before DROP DATABASE.
      get { return "DECLARE @kill varchar(8000) = '';\nSELECT @kill = @kill + 'kill ' + CONVERT(varchar(5), spid) + ';'\nFROM master..sysprocesses\n WHERE dbid = db_id('{0}')\nEXEC(@kill);"; }
    }

    public override string DropDatabaseFormat
    {
      get { return "DROP DATABASE {0}"; }
    }

    public override string CreateDatabaseFormat
    {
      // {1} is the caller's collation, or DefaultCollation when the caller passes null.
      get { return "CREATE DATABASE {0} COLLATE {1}"; }
    }

    public override string DefaultCollation
    {
      get { return "Cyrillic_General_CI_AS"; }
    }

    public override string OptionalSuffix
    {
      get { return null; }
    }

    public override IDbConnection CreateConnection(string connString)
    {
      return new SqlConnection(connString);
    }

    public override IDbConnection CreateConnectionWithCredentials(string dataSource, string catalog, string user, string pass, bool trusted)
    {
      SqlConnectionStringBuilder scb = new SqlConnectionStringBuilder();
      // Null parts are replaced with empty strings before they are assigned to the builder.
      scb.DataSource = dataSource ?? string.Empty;
      scb.InitialCatalog = catalog ?? string.Empty;
      scb.UserID = user ?? string.Empty;
      scb.Password = pass ?? string.Empty;
      scb.IntegratedSecurity = trusted;
      scb.PersistSecurityInfo = true;
      scb.LoadBalanceTimeout = 500;
      return new SqlConnection(scb.ConnectionString);
    }

    /// <summary>
    /// Feeds DatabaseExists, DropDatabase and CreateDatabase, which pass these parts back into
    /// CreateConnectionWithCredentials.
    /// </summary>
    protected override ConnectionInfo ParseConnectionString(string connString)
    {
      SqlConnectionStringBuilder scb = new SqlConnectionStringBuilder(connString);
      return new ConnectionInfo()
      {
        Server = scb.DataSource,
        Database = scb.InitialCatalog,
        UserId = scb.UserID,
        Password = scb.Password,
        IntegratedSecurity = scb.IntegratedSecurity
      };
    }
  }
}

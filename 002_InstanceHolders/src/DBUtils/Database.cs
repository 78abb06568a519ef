using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Xsl;
using Connections;
using DBUtils;
using Postgres.Provider;
using SqlServer;

namespace Dialects
{
  /// <summary>
  /// The database abstraction class. Used to easily script database
  /// structure deployment. Source model for the database is in XML.
  /// Currently supported RDBMS:
  /// 	- MS SQL Server 2000
  ///		- PostgreSQL
  /// </summary>
  public abstract partial class SqlDialect
  {
    private StringDBType dbStringType;
    public StringDBType StringDbType
    {
      get { return dbStringType; }
      set { dbStringType = value; }
    }

    /// <summary>
    /// The name of the RDBMS. Used to lookup appropriate
    /// XSLT to create database objects from the XML model.
    /// </summary>
    public abstract string DialectName { get; }

    /// <summary>
    /// Parameter sign used in scripts. Depends on RDBMS
    /// </summary>
    public abstract string ParameterPrefix { get; }

    /// <summary>
    /// Specifies what "IF DivId exists" in SQL looks like.
    /// Placeholders: {0} - table, {1} - division#, {2} - action, {3} - else action.
    /// </summary>
    public abstract string DivisionExistsTemplate { get; }
    /// <summary>
    /// Specifies name of default database to connect to. 
    /// </summary>
    public abstract string DefaultDatabase { get; }

    /// <summary>
    /// SQL that determines if database exists. Query results must be convertable ot int32.
    /// </summary>
    public abstract string DatabaseExistsQuery { get; }

    /// <summary>
    /// SQL that kills all active sessions aganist database
    /// </summary>
    public abstract string KillSessionsScript { get; }

    /// <summary>
    /// DROP DATABASE statement.
    /// </summary>
    public abstract string DropDatabaseFormat { get; }

    /// <summary>
    /// CREATE DATABASE statement.
    /// </summary>
    public abstract string CreateDatabaseFormat { get; }

    /// <summary>
    /// Optional script run in a newly created database.
    /// </summary>
    public abstract string OptionalSuffix { get; }

    /// <summary>
    /// Default collation string.
    /// </summary>
    public abstract string DefaultCollation { get; }

    /// <summary>
    /// Returns key parameters of the specified connection string.
    /// </summary>
    /// <param name="connString">Database connection string.</param>
    /// <returns></returns>
    protected abstract ConnectionInfo ParseConnectionString(string connString);

    /// <summary>
    /// Returns a database connection object.
    /// </summary>
    /// <param name="connString">A database connection string.</param>
    /// <returns></returns>
    public abstract IDbConnection CreateConnection(string connString);
    /// <summary>
    /// Returns a database connection object.
    /// </summary>
    /// <param name="dataSource">A data source to connect to.</param>
    /// <param name="catalog">An initial database.</param>
    /// <param name="user">A user to log in.</param>
    /// <param name="pass">A password.</param>
    /// <param name="trusted">Using of windows NT security.</param>
    /// <returns></returns>
    public abstract IDbConnection CreateConnectionWithCredentials(string dataSource, string catalog, string user, string pass, bool trusted);

    /// <summary>
    /// Checks if database exists using specified DBMS connection string.
    /// </summary>
    /// <param name="connString">DBMS connection string.</param>
    /// <returns></returns>
    public bool DatabaseExists(string connString)
    {
      ConnectionInfo cp = ParseConnectionString(connString);
      return DivisionRecordExists(cp.Server, cp.Database, cp.UserId, cp.Password, cp.IntegratedSecurity);
    }

    /// <summary>
    /// Checks if database exists using specified parameters.
    /// </summary>
    /// <param name="dataSource">Database server network hostname or IP address.</param>
    /// <param name="catalog">Target database name.</param>
    /// <param name="user">Database user to establish connection.</param>
    /// <param name="pass">Password to user logon.</param>
    /// <param name="trusted">Use windows NT authentication.</param>
    /// <returns></returns>
    public bool DivisionRecordExists(string dataSource, string catalog, string user, string pass, bool trusted)
    {
      using (IDbConnection con = CreateConnectionWithCredentials(dataSource, DefaultDatabase, user, pass, trusted))
      {
        con.Open();
        using (IDbCommand cmd = con.CreateCommand())
        {
          cmd.CommandText = String.Format(DatabaseExistsQuery, EscapeLiteral(catalog));
          int num = Convert.ToInt32(cmd.ExecuteScalar());
          return num > 0;
        }
      }
    }

    /// <summary>
    /// Drops the specified database using database connection string.
    /// </summary>
    /// <param name="connString">Database connection string.</param>
    public void DropDatabase(string connString)
    {
      ConnectionInfo cp = ParseConnectionString(connString);
      RecreateDatabase(cp.Server, cp.Database, cp.UserId, cp.Password, cp.IntegratedSecurity);
    }

    /// <summary>
    /// Drops the specified database using provided parameters.
    /// </summary>
    /// <param name="dataSource">Database server network hostname or IP address.</param>
    /// <param name="catalog">Target database name.</param>
    /// <param name="user">Database user to establish connection.</param>
    /// <param name="pass">Password to user logon.</param>
    /// <param name="trusted">Use windows NT authentication.</param>
    public void RecreateDatabase(string dataSource, string catalog, string user, string pass, bool trusted)
    {
      using (IDbConnection con = CreateConnectionWithCredentials(dataSource, DefaultDatabase, user, pass, trusted))
      {
        con.Open();
        if (!string.IsNullOrEmpty(KillSessionsScript))
        {
          using (IDbCommand cmd = con.CreateCommand())
          {
            cmd.CommandText = String.Format(KillSessionsScript, EscapeLiteral(catalog));
            cmd.ExecuteNonQuery();
          }
        }
        using (IDbCommand cmd = con.CreateCommand())
        {
          cmd.CommandText = string.Format(DropDatabaseFormat, catalog);
          cmd.ExecuteNonQuery();
        }
      }
    }

    /// <summary>
    /// Creates a database using provided database connection string
    /// </summary>
    /// <param name="connString">ADO.NET-compatible database connection string</param>
    /// <param name="collation">Collation of the new database; the default collation if null</param>
    public void CreateDatabase(string connString, string collation = null)
    {
      ConnectionInfo cp = ParseConnectionString(connString);
      InitializeDatabase(cp.Server, cp.Database, cp.UserId, cp.Password, cp.IntegratedSecurity, collation);
    }

    /// <summary>
    /// Creates database using provided parameters.
    /// </summary>
    /// <param name="dataSource">Network host name or IP address</param>
    /// <param name="catalog">Database to create</param>
    /// <param name="user">User to authenticate with database</param>
    /// <param name="pass">Password for the user</param>
    /// <param name="trusted">Whether authentication to the database server is trusted or not</param>
    /// <param name="collation">Collation of the new database; the default collation if null</param>
    public void InitializeDatabase(string dataSource, string catalog, string user, string pass, bool trusted, string collation = null)
    {
      using (IDbConnection con = CreateConnectionWithCredentials(dataSource, DefaultDatabase, user, pass, trusted))
      {
        con.Open();
        using (IDbCommand cmd = con.CreateCommand())
        {
          cmd.CommandText = string.Format(CreateDatabaseFormat, catalog, collation ?? DefaultCollation);
          cmd.ExecuteNonQuery();
        }
      }
      if (!string.IsNullOrEmpty(OptionalSuffix))
      {
        using (IDbConnection con = CreateConnectionWithCredentials(dataSource, catalog, user, pass, trusted))
        {
          con.Open();
          using (IDbCommand cmd = con.CreateCommand())
          {
            cmd.CommandText = OptionalSuffix;
            cmd.ExecuteNonQuery();
          }
        }
      }
    }

    /// <summary>
    /// Synchronously converts a database model into SQL statement/script.
    /// </summary>
    /// <returns>Script that reproduces the database model.</returns>
    public string GenerateScript(XmlDocument dmxml)
    {
      return TransformXmlModel(dmxml, DialectName, StringDbType);
    }

    /// <summary>
    /// Transforms a database model with the embedded XSLT of the specified RDBMS.
    /// </summary>
    /// <param name="dmxml">Database model.</param>
    /// <param name="dialectName">Name of the RDBMS.</param>
    /// <param name="dbType">String type written to each Database element.</param>
    /// <returns>Script that reproduces the database model.</returns>
    public static string TransformXmlModel(XmlDocument dmxml, string dialectName, StringDBType dbType = StringDBType.ANSI)
    {
      foreach (XmlNode node in dmxml.SelectNodes("//Database"))
      {
        XmlAttribute attr = dmxml.CreateAttribute("StringDBType");
        attr.Value = dbType.ToString();
        node.Attributes.Append(attr);
      }
      Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream(String.Format("DBUtils.VCLib.Model.{0}.xslt", dialectName));
      XslCompiledTransform xslt = new XslCompiledTransform();
      xslt.Load(XmlReader.Create(stream), XsltSettings.Default, new XmlUrlResolver());
      using (StringWriter writer = new StringWriter(CultureInfo.InvariantCulture))
      {
        xslt.Transform(dmxml, null, writer);
        return writer.ToString();
      }
    }

    /// <summary>
    /// Loads database driver for RDBMS type specified.
    /// </summary>
    /// <param name="dbms">String type of the RDBMS ("MSSQL2000", "POSTGRE")</param>
    /// <returns></returns>
    public static SqlDialect CreateDialect(string dbms, StringDBType dbType = StringDBType.ANSI)
    {
      if (dbms.Equals("MSSQL2000"))
      {
        SqlServer2000Dialect d = new SqlServer2000Dialect();
        d.StringDbType = dbType;
        return d;
      }
      else if (dbms.Equals("POSTGRE"))
      {
        PostgresProvider d = new PostgresProvider();
        d.StringDbType = dbType;
        return d;
      }
      else
        throw new Exception(String.Format("Unknown SQL dialect: {0}", dbms));
    }

    private static string EscapeLiteral(string value)
    {
      return value == null ? null : value.Replace("'", "''");
    }
  }
}

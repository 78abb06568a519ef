namespace Dialects
{
  public abstract partial class SqlDialect
  {
    /// <summary>
    /// Updates a record if one matches, else inserts it.
    /// Placeholders: {0} - table, {1} - WHERE clause of the update key, {2} - UPDATE statement, {3} - INSERT statement.
    /// </summary>
    public abstract string UpsertStatementFormat { get; }
  }
}

namespace SqlServer
{
  internal partial class SqlServer2000Dialect
  {
    public override string UpsertStatementFormat
    {
      get { return "if exists (select * from {0}{1})\r\n\t{2}\r\nelse\r\n\t{3}"; }
    }
  }
}

namespace Postgres.Provider
{
	internal partial class PostgresProvider
	{
		public override string UpsertStatementFormat => "do\r\n$$\r\nbegin\r\n\tif exists (select * from {0}{1})\r\n\tthen\r\n\t\t{2};\r\n\telse\r\n\t\t{3};\r\n\tend if;\r\nend\r\n$$;\r\n";
	}
}

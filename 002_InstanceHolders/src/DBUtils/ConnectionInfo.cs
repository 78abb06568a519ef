namespace Connections
{
  /// <summary>
  /// Key parameters of a database connection string.
  /// </summary>
  public class ConnectionInfo
  {
    public string Server;
    public string Database;
    public string UserId;
    public string Password;
    public bool IntegratedSecurity;
  }
}

using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Reflection;
using System.Threading;
using Storage;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace Holders
{
    // the process's database session: its transaction, connection and commands
    public static partial class SelfHolder122
    {
        public static IDbTransaction GetTransaction(ref CancellationToken cancellationToken) => DbSession.Current.Transaction;
    }

    public static partial class SelfHolder059
    {
        public static IDbConnection GetConnection() => DbSession.Current.Connection;
        public static IDbConnection GetDefaultConnection() => DbSession.Current.Connection;
    }

    public static partial class SelfHolder100
    {
        public static IDbConnection GetConnection(IDbTransaction transaction) => transaction.Connection;
    }

    public static partial class SelfHolder045
    {
        public static IDbCommand CreateCommand(IDbConnection connection) => connection.CreateCommand();
    }

    public static partial class SelfHolder016
    {
        public static void SetConnection(IDbCommand command, IDbConnection connection) => command.Connection = connection;
    }

    public static partial class SelfHolder044
    {
        public static void SetTransaction(IDbCommand command, IDbTransaction transaction) => command.Transaction = transaction;
    }

    public static partial class StaticHolder134
    {
        public static void SetCommandText(IDbCommand command, string text) => command.CommandText = text;
    }

    public static partial class StaticHolder102
    {
        public static void SetCommandType(IDbCommand command, CommandType type) => command.CommandType = type;
    }

    public static partial class StaticHolder014
    {
        public static void SetCommandTimeout(IDbCommand command, int seconds) => command.CommandTimeout = seconds;
    }

    public static partial class SlotHolder090
    {
        public static int GetCommandTimeout() => DbSession.Current.Connection.CommandTimeout;
    }

    public static partial class StaticHolder094
    {
        public static IDataParameterCollection GetParameters(IDbCommand command) => command.Parameters;
    }

    public static partial class StaticHolder139
    {
        public static int Add(IDataParameterCollection parameters, object parameter) => parameters.Add(parameter);
    }

    public static partial class SelfHolder001
    {
        public static IDbDataParameter CreateParameter(IDbConnection connection, string name, object value)
        {
            using (IDbCommand command = connection.CreateCommand())
            {
                IDbDataParameter parameter = command.CreateParameter();
                parameter.ParameterName = name;
                parameter.Value = value;
                return parameter;
            }
        }
    }

    public static partial class SelfHolder097
    {
        public static object Execute(IDbCommand command, ExecuteScalarMode mode, CancellationToken cancellationToken) =>
            mode == ExecuteScalarMode.Scalar ? command.ExecuteScalar() : mode == ExecuteScalarMode.Reader ? command.ExecuteReader() : (object)command.ExecuteNonQuery();
    }

    public static partial class SelfHolder086
    {
        public static bool Read(IDataReader reader) => reader.Read();
    }

    public static partial class StaticHolder006
    {
        public static string GetString(IDataReader reader, int index) => reader.GetString(index);
    }

    public static partial class StaticHolder114
    {
        public static void Dispose(IDisposable disposable) => disposable.Dispose();
    }

    // the stored form of an entity's field: its table and column
    public static partial class StaticHolder021
    {
        public static DbItem GetDbItem(string dataName, ParameterSet field) => new DbItem(ObjectDefinition.Get(dataName), field.Names[0]);
    }

    public static partial class SelfHolder056
    {
        public static DbItem GetColumn(DbItem item) => item;
    }

    public static partial class SlotHolder038
    {
        public static ObjectDefinition GetTable(DbItem column) => column.Definition;
    }

    public static partial class SelfHolder118
    {
        public static ObjectDefinition GetOwner(DbItem item) => item.Definition;
    }

    public static partial class SelfHolder033
    {
        public static DbItem GetKeyItem(ObjectDefinition owner) => new DbItem(owner, owner.KeyField.Name);
    }

    public static partial class StaticHolder069
    {
        public static string GetQualifiedName(ObjectDefinition table) => EntityStore.TableOf(table);
    }

    public static partial class StaticHolder076
    {
        public static string GetColumnName(DbItem column) => EntityStore.Quote(column.Name);
    }

    // server settings, time and version
    public static partial class SlotHolder020
    {
        public static NameValueCollection GetSettings() => ConfigurationManager.AppSettings;
    }

    public static partial class StaticHolder033
    {
        public static string GetItem(NameValueCollection settings, string name) => settings[name];
    }

    public static partial class StaticHolder015
    {
        public static DateTime GetNow() => DateTime.Now;
    }

    public static partial class SelfHolder089
    {
        public static Assembly GetAssembly() => Assembly.GetExecutingAssembly();
    }

    public static partial class SelfHolder143
    {
        public static AssemblyName GetAssemblyName(Assembly assembly) => assembly.GetName();
    }

    public static partial class SelfHolder163
    {
        public static Version GetVersion(AssemblyName name) => name.Version;
    }

    public static partial class StaticHolder086
    {
        public static int GetVersionPart(Version version) => version.Major;
    }

    public static partial class SelfHolder035
    {
        public static string Concat(string a, string b) => string.Concat(a, b);
    }
}

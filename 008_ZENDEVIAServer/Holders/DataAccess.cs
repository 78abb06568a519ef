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
    }

    public static partial class SelfHolder100
    {
        public static IDbConnection GetConnection(IDbTransaction transaction) => transaction.Connection;
    }

    public static partial class SelfHolder045
    {
        public static IDbCommand CreateCommand(IDbConnection connection) => connection.CreateCommand();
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

    public static partial class StaticHolder114
    {
        public static void Dispose(IDisposable disposable) => disposable.Dispose();
    }

    // the stored form of an entity's field: its table and column
    public static partial class StaticHolder021
    {
        public static DbItem GetDbItem(string dataName, ParameterSet field) => new DbItem(ObjectDefinition.Get(dataName), field.Names[0]);
    }

    public static partial class SelfHolder118
    {
        public static ObjectDefinition GetOwner(DbItem item) => item.Definition;
    }

    public static partial class SelfHolder033
    {
        public static DbItem GetKeyItem(ObjectDefinition owner) => new DbItem(owner, owner.KeyField.Name);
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
}

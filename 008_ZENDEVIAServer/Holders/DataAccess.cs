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
        /// <summary>
        /// The transaction is always that of DbSession.Current. The token is not consulted.
        /// </summary>
        public static IDbTransaction GetTransaction(ref CancellationToken cancellationToken) => DbSession.Current.Transaction;
    }

    public static partial class SelfHolder001
    {
        /// <summary>
        /// The parameter comes from a temporary command that is disposed at once and is never added
        /// to it. The caller adds it to its own command.
        /// </summary>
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
        /// <summary>
        /// Scalar runs ExecuteScalar. Reader returns an open reader, which the caller must dispose.
        /// Any other mode returns the boxed ExecuteNonQuery row count.
        /// </summary>
        public static object Execute(IDbCommand command, ExecuteScalarMode mode, CancellationToken cancellationToken) =>
            mode == ExecuteScalarMode.Scalar ? command.ExecuteScalar() : mode == ExecuteScalarMode.Reader ? command.ExecuteReader() : (object)command.ExecuteNonQuery();
    }

    // the stored form of an entity's field: its table and column
    public static partial class StaticHolder021
    {
        /// <summary>
        /// Only the first name of the field's parameter set is taken as the column.
        /// </summary>
        public static DbItem GetDbItem(string dataName, ParameterSet field) => new DbItem(ObjectDefinition.Get(dataName), field.Names[0]);
    }

    public static partial class SelfHolder033
    {
        /// <summary>
        /// The column is the definition's key field.
        /// </summary>
        public static DbItem GetKeyItem(ObjectDefinition owner) => new DbItem(owner, owner.KeyField.Name);
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Server;

namespace AppRegistry
{
    /// <summary>Which client connections are asked for: all of them.</summary>
    public enum ConnectionKind { All }

    /// <summary>A client known to the server (its user's session); the notifications sent to it wait in its outbox.</summary>
    public class ClientConnection
    {
        public ClientConnection(SessionContext session)
        {
            Session = session;
        }

        public SessionContext Session { get; }
        public List<Process> Outbox { get; } = new List<Process>();

        public void Send(Process notification)
        {
            lock (Outbox)
                Outbox.Add(notification);
        }
    }

    /// <summary>The connections of the clients whose users registered (REGISTER_USER).</summary>
    public static class ClientConnections
    {
        private static readonly List<ClientConnection> all = new List<ClientConnection>();

        public static IEnumerable<ClientConnection> Get(ConnectionKind kind)
        {
            lock (all)
                return all.ToList();
        }

        /// <summary>The connection of the request's user.</summary>
        public static ClientConnection Current => Get(ConnectionKind.All).LastOrDefault(c => c.Session.UserId == SessionContext.Current.UserId);

        public static void Add(ClientConnection connection)
        {
            lock (all)
                all.Add(connection);
        }
    }

    /// <summary>The value of REGISTER_USER: the user (his id) whose client connects.</summary>
    public class UserRegistration
    {
        public string UserId { get; set; }

        /// <summary>Opens the connection of the user's client.</summary>
        public void Connect()
        {
            User user = null;
            if (UsersHolder.Instance.TryGetValue(new Guid(UserId), ref user))
                ClientConnections.Add(new ClientConnection(new SessionContext { UserId = (Guid)user.Key, UserName = (string)user.Name.Value, User = user }));
        }
    }

    /// <summary>The users of the system ("VCLib"."BASE_USERS") by id.</summary>
    public class UsersHolder
    {
        public static UsersHolder Instance { get; } = new UsersHolder();

        public bool TryGetValue(Guid id, ref User user)
        {
            user = (User)EntityStore.Load(ObjectDefinition.Get(typeof(User)), id);
            return user != null;
        }
    }
}

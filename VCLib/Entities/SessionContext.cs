using System;
using System.Threading;

namespace VCLib.Entities
{
    /// <summary>The session a record is read or saved in: the user, the organisation and the client module.</summary>
    [Serializable]
    public class SessionContext
    {
        private static SessionContext program = new SessionContext();
        private static readonly AsyncLocal<SessionContext> request = new AsyncLocal<SessionContext>();

        /// <summary>The session of this program (client) or of the request being served (<see cref="Request"/>, when set).</summary>
        public static SessionContext Current
        {
            get => request.Value ?? program;
            set => program = value;
        }

        /// <summary>The session of the request being served (server), for the rest of the request.</summary>
        public static SessionContext Request
        {
            get => request.Value;
            set => request.Value = value;
        }

        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public Guid OrganizationId { get; set; }
        /// <summary>The client module the user works in (e.g. "ZENDEVIA.TFOMSClientModule").</summary>
        public string ClientModule { get; set; }
        public DataRecord User { get; set; }
        /// <summary>The program has no clock of its own to go by (the server's time is asked each time).</summary>
        public bool IsRemote { get; set; }
    }
}

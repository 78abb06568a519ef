using System;

namespace VCLib.Entities
{
    /// <summary>The session a record is read or saved in: the user, the organisation and the client module.</summary>
    [Serializable]
    public class SessionContext
    {
        /// <summary>The session of this program (client) or of the request being served.</summary>
        public static SessionContext Current { get; set; } = new SessionContext();

        public Guid UserId { get; set; }
        public string UserName { get; set; }
        public Guid OrganizationId { get; set; }
        /// <summary>The client module the user works in (e.g. "ZENDEVIA.TFOMSClientModule").</summary>
        public string ClientModule { get; set; }
        /// <summary>The user's record.</summary>
        public DataRecord User { get; set; }
        /// <summary>The program has no clock of its own to go by (the server's time is asked each time).</summary>
        public bool IsRemote { get; set; }
    }
}

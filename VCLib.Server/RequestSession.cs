using System;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Server
{
    /// <summary>
    /// The session of a process: the user of its "SessionUserId" (from "VCLib"."BASE_USERS", with its organisation) in the
    /// client module of its "SessionClientModule"; the request's <see cref="SessionContext.Current"/> from then on.
    /// </summary>
    public static class RequestSession
    {
        public const string Parameter = "SessionUserId";

        public static void Open(Process process)
        {
            if (process[Parameter] == null)
                return;
            Guid id = Guid.Parse(Convert.ToString(process[Parameter]));
            User user = (User)EntityStore.Load(ObjectDefinition.Get(typeof(User)), id) ?? throw new ArgumentException("Пользователь не найден: " + id);
            SessionContext.Request = new SessionContext { UserId = id, UserName = (string)user.Name.Value, User = user, ClientModule = process["SessionClientModule"] as string };
            using (Npgsql.NpgsqlCommand cmd = DbSession.Current.Command("SELECT \"OrganizationID\" FROM \"VCLib\".\"BASE_USERS\" WHERE \"UsersID\" = @p0", id))
                SessionContext.Request.OrganizationId = cmd.ExecuteScalar() as Guid? ?? Guid.Empty;
        }
    }
}

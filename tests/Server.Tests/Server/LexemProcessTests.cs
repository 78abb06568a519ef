using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using VCLib.Common;
using VCLib.Entities;
using Xunit;

namespace Server.Tests.ServerTests
{
    /// <summary>The processes of the registered lexems, posted as the client's lexems build them.</summary>
    [Collection("Server")]
    public class LexemProcessTests
    {
        /// <summary>
        /// Key of the admin user; GetUserGroups is asked with it below, and the member is made to
        /// point at the same record.
        /// </summary>
        private const string Admin = "a0000000-0000-0000-0000-000000000001";
        private readonly ServerFixture server;

        public LexemProcessTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void GetUserGroupsGivesTheRolesWhoseMembersNameTheSessionUser()
        {
            DataRecord role = ObjectDefinition.Get("VCLib.ROLES").CreateNew();
            role["Name"].Value = "Врачи";
            DataRecord member = ObjectDefinition.Get("VCLib.ROLE_MEMBERS").CreateNew();
            member["Role"].Value = role;
            // Source is the admin's stored user record as Load returns it, so the membership names
            // the session user.
            member["Source"].Value = server.Run(ServerHostTests.Named("Load", ("DataName", "VCLib.BASE_USERS"), ("Key", Admin))).Entities.Single();
            Assert.Empty(server.Run(new Process("Save", member)).Errors);
            ProcessOutput output = server.Run(ServerHostTests.Named("GetUserGroups", ("SessionUserId", Admin)));
            // The answer is a JSON array of role keys as strings; only the new role is expected,
            // so any other role naming the admin fails this.
            Assert.Equal(new[] { role.Key.ToString() }, ((JArray)output.Value).Select(t => (string)t));
        }
    }
}

using System;
using VCLib.Entities;
using VCLib.Entities.SysEntityManager;
using Xunit;

namespace Server.Tests.Entities
{
    /// <summary>The 004 ORG entity classes as TypeRegistration.TypeRegistrar registers them.</summary>
    public class OrgEntityTests
    {
        static OrgEntityTests()
        {
            TypeRegistration.TypeRegistrar.RegisterTypes(new ManagerEntity());
        }

        internal static DataRecord Stored(Type type) => ObjectDefinition.Get(type).CreateRecord(null, Guid.NewGuid());

        [Fact]
        public void AnOrganizationReadFromStorageHasItsAttributesLoadedAndNotItsRoles()
        {
            var stored = (Organizations.Organization)Stored(typeof(Organizations.Organization));
            Assert.True(stored.AfterLoadAttributesEvent.Executed);
            Assert.False(stored.BeforeLoadRolesEvent.Executed);
            Assert.False(new Organizations.Organization().AfterLoadAttributesEvent.Executed);
        }
    }
}

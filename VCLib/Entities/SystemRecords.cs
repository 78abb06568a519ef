using System;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>The base of user records: a user works within an organisation.</summary>
    [Serializable]
    public class RestrictedOrganisationLevelData : BusinessObjectBase
    {
        protected RestrictedOrganisationLevelData(string DataName) : base(DataName) { }
        protected RestrictedOrganisationLevelData(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected RestrictedOrganisationLevelData(SerializationInfo info, StreamingContext context) : base(info, context) { }

        public IdField UsersId => (IdField)Fields["UsersID"];
        /// <summary>The person the user is (his logins are the person's children).</summary>
        public new PeopleObject Parent
        {
            get => (PeopleObject)Fields["Parent"].Value;
            set => Fields["Parent"].Value = value;
        }

        /// <summary>The organisation the user works in.</summary>
        public CompanyObject Company
        {
            get => (CompanyObject)Fields["Company"].Value;
            set => Fields["Company"].Value = value;
        }

        /// <summary>Bit 1: the user is active.</summary>
        public CodeValue Flags => (CodeValue)Fields["Flags"];
    }

    /// <summary>A group of users (VCLib.USERS_GROUPS).</summary>
    [Serializable]
    public class UsersGroup : BusinessObjectBase
    {
        public UsersGroup() : base("VCLib.USERS_GROUPS") { }
        protected UsersGroup(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected UsersGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new UsersGroup(od, apartment, pkValue);

        public IdField UsersGroupId => (IdField)Fields["UsersGroupID"];
        public PropertyValue Name => (PropertyValue)Fields["Name"];
    }

    /// <summary>A role (VCLib.ROLES): its members.</summary>
    [Serializable]
    public class RoleCollection : BusinessObjectBase
    {
        public RoleCollection() : base("VCLib.ROLES") { }
        protected RoleCollection(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected RoleCollection(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new RoleCollection(od, apartment, pkValue);

        public IdField RoleId => (IdField)Fields["RoleID"];
        public PropertyValue Name => (PropertyValue)Fields["Name"];
        public AttachmentCollection Members => (AttachmentCollection)Fields["Members"];
    }

    /// <summary>A member of a role (VCLib.ROLE_MEMBERS): the record (user, group) it stands for.</summary>
    [Serializable]
    public class RoleMember : BusinessObjectBase
    {
        public RoleMember() : base("VCLib.ROLE_MEMBERS") { }
        protected RoleMember(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected RoleMember(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new RoleMember(od, apartment, pkValue);

        public IdField RoleMemberId => (IdField)Fields["RoleMemberID"];
        public RoleCollection Role { get => (RoleCollection)Fields["Role"].Value; set => Fields["Role"].Value = value; }
        public BusinessObjectBase Source { get => (BusinessObjectBase)Fields["Source"].Value; set => Fields["Source"].Value = value; }
    }
}

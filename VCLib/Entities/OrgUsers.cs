using System;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>A user of the system (VCLib.BASE_USERS): the records the chat entities link as senders, recipients and owners.</summary>
    [Serializable]
    public class User : BusinessObjectBase
    {
        public User() : base("VCLib.BASE_USERS") { }
        protected User(string DataName) : base(DataName) { }
        protected User(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected User(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new User(od, apartment, pkValue);

        public IdField UsersId => (IdField)Fields["UsersID"];
        /// <summary>The login name.</summary>
        public PropertyValue Name => (PropertyValue)Fields["Name"];
        public PropertyValue FullName => (PropertyValue)Fields["FullName"];
    }
}

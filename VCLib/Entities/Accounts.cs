using System;
using System.Runtime.Serialization;

namespace VCLib.Entities
{
    /// <summary>The keys of the fields an object of the system has: its parent (the person it belongs to), its organisation and its flags.</summary>
    public static class EntityObject
    {
        public static readonly FieldKey ParentField = new FieldKey("Parent");
        public static readonly FieldKey CompanyField = new FieldKey("Company");
        public static readonly FieldKey FlagsField = new FieldKey("Flags");
    }

    /// <summary>A person of the system (VCLib.PEOPLE): the parent of the users and logins that are his (<see cref="Children"/>).</summary>
    [Serializable]
    public class PeopleObject : BusinessObjectBase
    {
        public PeopleObject() : base("VCLib.PEOPLE") { }
        protected PeopleObject(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected PeopleObject(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new PeopleObject(od, apartment, pkValue);

        public IdField PeopleId => (IdField)Fields["PeopleID"];
        /// <summary>The full name: last name, first name, middle name.</summary>
        public PropertyValue Name => (PropertyValue)Fields["Name"];
        /// <summary>The records whose parent the person is (of any entity).</summary>
        public AttachmentCollection Children => (AttachmentCollection)Fields["Children"];

        public static readonly FieldKey NameField = new FieldKey("Name");
        public static readonly FieldKey ChildrenField = new FieldKey("Children");
    }

    /// <summary>An organisation of the system (VCLib.COMPANY).</summary>
    [Serializable]
    public class CompanyObject : BusinessObjectBase
    {
        public CompanyObject() : base("VCLib.COMPANY") { }
        protected CompanyObject(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected CompanyObject(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new CompanyObject(od, apartment, pkValue);

        public IdField CompanyId => (IdField)Fields["CompanyID"];
        public PropertyValue Name => (PropertyValue)Fields["Name"];

        public static readonly FieldKey NameField = new FieldKey("Name");
    }

    /// <summary>A login of a person (VCLib.LOGIN): e-mail and password (AuthenticationType 0), or disabled.</summary>
    [Serializable]
    public class Login : BusinessObjectBase
    {
        public Login() : base("VCLib.LOGIN") { }
        protected Login(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
        protected Login(SerializationInfo info, StreamingContext context) : base(info, context) { }
        protected internal override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new Login(od, apartment, pkValue);

        /// <summary>A new login is enabled, with authentication by password.</summary>
        protected internal override void InitializeDefaults()
        {
            base.InitializeDefaults();
            Disabled.Value = false;
            AuthenticationType.Value = 0;
        }

        public IdField LoginId => (IdField)Fields["LoginID"];
        public PropertyValue Email => (PropertyValue)Fields["Email"];
        public PropertyValue Password => (PropertyValue)Fields["Password"];
        public BooleanValue Disabled => (BooleanValue)Fields["Disabled"];
        public CodeValue AuthenticationType => (CodeValue)Fields["AuthenticationType"];

        public new PeopleObject Parent
        {
            get => (PeopleObject)Fields["Parent"].Value;
            set => Fields["Parent"].Value = value;
        }

        public CompanyObject Company
        {
            get => (CompanyObject)Fields["Company"].Value;
            set => Fields["Company"].Value = value;
        }

        public static readonly FieldKey IdField = new FieldKey("LoginID");
        public static readonly FieldKey EmailField = new FieldKey("Email");
        public static readonly FieldKey DisabledField = new FieldKey("Disabled");
        public static readonly FieldKey AuthenticationTypeField = new FieldKey("AuthenticationType");
    }
}

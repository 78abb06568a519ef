using VCLib.Common;
using VCLib.Entities;

namespace ZENDEVIA.WebMessageTables
{
    /// <summary>The web message tables: what is read of a mapped table's records for the web messages (all their fields).</summary>
    public static class WebMessageTableFactory
    {
        public static ProcessInfo GetWebMessageTable_PublicationServerHIntegrationZENDEVIA(Processing.TableMapBase map) => new ProcessInfo(PropertyName.All);
    }
}

namespace App.Persistence
{
    // The field names of the users' web message table (UserTableMap's contracts): the user's account, its person and
    // the person's contacts, phones, roles and settings.
    public static class UserEntity
    {
        public static readonly FieldKey Account = new FieldKey("Account");
    }

    public static class AccountNodes
    {
        public static readonly FieldKey Person = new FieldKey("Person");
    }

    public static class PersonNodes
    {
        public static readonly FieldKey Contacts = new FieldKey("Contacts");
        public static readonly FieldKey Roles = new FieldKey("Roles");
        public static readonly FieldKey Settings = new FieldKey("Settings");
    }

    public static class ContactNodes
    {
        public static readonly FieldKey Phone = new FieldKey("Phone");
    }

    public static class PhoneNodes
    {
        public static readonly FieldKey Number = new FieldKey("Number");
        public static readonly FieldKey Extension = new FieldKey("Extension");
    }

    public static class ExtensionNodes
    {
        public static readonly FieldKey Value = new FieldKey("Value");
    }
}

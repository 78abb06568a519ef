/*
 * Describes the ZENDEVIA.USERS table at mapping version 1 and builds its field mappings as a
 * ProcessInfo from a factory, extended with four query paths that each start at the user's account
 * and person.
 */
using System;

namespace App.Persistence
{
	public class UserTableMap : TableMapBase
	{
		public UserTableMap()
		{
			this.TableName = "ZENDEVIA.USERS";
			this.Version = 1;
		}

        protected override ProcessInfo CreateFieldMappings()
        {
            ProcessInfo messageTable = ZENDEVIA.WebMessageTables.WebMessageTableFactory.GetWebMessageTable_PublicationServerHIntegrationZENDEVIA(this);
            // The first two paths reach a contact's phone number and its extension, and the
            // extension path goes one node further, to ExtensionNodes.Value.
            messageTable.AddPath(new ParameterSet(new QueryNode[] {
                UserEntity.Account,
                AccountNodes.Person,
                PersonNodes.Contacts,
                ContactNodes.Phone,
                PhoneNodes.Number }));
            messageTable.AddPath(new ParameterSet(new QueryNode[] {
                UserEntity.Account,
                AccountNodes.Person,
                PersonNodes.Contacts,
                ContactNodes.Phone,
                PhoneNodes.Extension,
                ExtensionNodes.Value }));
            // Roles and settings hang directly off the person, without passing through contacts.
            messageTable.AddPath(new ParameterSet(new QueryNode[] {
                UserEntity.Account,
                AccountNodes.Person,
                PersonNodes.Roles }));
            messageTable.AddPath(new ParameterSet(new QueryNode[] {
                UserEntity.Account,
                AccountNodes.Person,
                PersonNodes.Settings }));
            // The object the factory returned is handed back, now holding the four added paths.
            return messageTable;
        }
    }
}

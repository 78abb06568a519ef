/*
 * Wraps the "ZENDEVIA.USERS" data object as a serializable user record, with organisation-level
 * restrictions coming from its base class. Properties read fields through the base indexer by
 * name, and each has a static FieldKey with the same text. HasMatchingPerson searches the record's
 * child role collections for a member whose dotted name matches a given value.
 */
using Formatter = App.Support.Formatter;
using System;
using System.Linq;
using System.Runtime.Serialization;
using App.Support;

namespace UserEntities
{
	#region UserEntity

	[Serializable]
	public class UserEntity : RestrictedOrganisationLevelData
	{
		public UserEntity() : base("ZENDEVIA.USERS"){ }
		protected UserEntity(string DataName) : base (DataName) {}
		protected UserEntity(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected UserEntity(SerializationInfo info, StreamingContext context): base(info, context) { }
		
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext a, object by)
		{
			return new UserEntity(od, a, by);
		}

		protected override DataRecord CreateCopy()
		{
			// Only the data name is passed to the new instance, so no field values carry over.
			return new UserEntity(this.DataName);
		}

		public static readonly FieldKey UserTextInfoKey = new FieldKey("UserTextInfo");
		public PropertyValue UserTextInfo
		{
			get
			{				
				return (PropertyValue)this["UserTextInfo"];
			}
		}
		
		public static readonly FieldKey PersonKey = new FieldKey("Person");
		public PersonsData Person
		{
			get
			{				
				return (PersonsData)this["Person"].Value;
			}
			set
			{
				this["Person"].Value = value;
			}
		}

		/// <summary>
		/// Each role member becomes the name of its source's parent, a dot, then the source's own
		/// name, so a parent "Sales" and a source "Manager" give "Sales.Manager". Any stops at the
		/// first name Identifier.Matches accepts and returns false when there is no role collection
		/// or member.
		/// </summary>
		public bool HasMatchingPerson(string f)
		{
			return Mutator.GetChildren(this)
				.OfType<RoleCollection>()
				.SelectMany(roles => Hydrator.GetRecords(Bridge.GetRows(roles)))
				.OfType<RoleMember>()
				.Select(member => Filter.Join(
					Formatter.ToText(Enumerator.GetName(Updater.GetParent(Optimizer.GetSource(member)))),
					".",
					Formatter.ToText(Vault.GetName(Optimizer.GetSource(member)))))
				.Any(name => Identifier.Matches(name, f));
		}

	}

	#endregion
}

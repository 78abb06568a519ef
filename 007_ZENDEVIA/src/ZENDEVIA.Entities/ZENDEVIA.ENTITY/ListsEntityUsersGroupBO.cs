/*
 * Defines a serializable entity tied to "ZENDEVIA.LISTS_ENTITY_USERS_GROUP" that holds an id plus
 * one ListsData.ListsEntity reference and one UsersGroup reference. Each reference getter reads
 * the field's value through Finder.GetValue, and each setter writes through Recorder.SetValue,
 * both after looking up the field by key in this record's field set.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;

namespace ListsUsersGroupsData {
	[Serializable()]
	public class ListsEntityUsersGroup : DataEntity {
		public ListsEntityUsersGroup() : base("ZENDEVIA.LISTS_ENTITY_USERS_GROUP") { }
		protected ListsEntityUsersGroup(string DataName) : base(DataName) { }
		protected ListsEntityUsersGroup(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected ListsEntityUsersGroup(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) { return new ListsEntityUsersGroup(od, apartment, pkValue); }
		/// <summary>
		/// A copy is built under the data name that Wrapper reports for this instance, so a
		/// subclass name carries over.
		/// </summary>
		protected override DataRecord CreateCopy() { return new ListsEntityUsersGroup(Wrapper.GetDataName(this)); }

		public IdField ListsEntityUsersGroupId() {
			return (IdField)Registry.GetField(Dispatcher.GetFields(this), "ListsEntityUsersGroupID");
		}

		/// <summary>
		/// The result is cast to ListsData.ListsEntity, so a value of any other type in this field
		/// throws InvalidCastException.
		/// </summary>
		public ListsData.ListsEntity ListsEntity() {
			return (ListsData.ListsEntity)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "ListsEntity"));
		}

		public void SetListsEntity(ListsData.ListsEntity value) {
			Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "ListsEntity"), value);
		}

		public UsersGroup UsersGroup() {
			return (UsersGroup)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "UsersGroup"));
		}

		/// <summary>
		/// The field is found by the same "UsersGroup" key as the getter, so a value set here is
		/// what that getter reads back.
		/// </summary>
		public void SetUsersGroup(UsersGroup value) {
			Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "UsersGroup"), value);
		}

		/// <summary>
		/// These key strings match those used by the accessors above and must change together with
		/// them.
		/// </summary>
		public static readonly FieldKey ListsEntityUsersGroupIdColumn = new FieldKey("ListsEntityUsersGroupID");
		public static readonly FieldKey ListsEntityColumn = new FieldKey("ListsEntity");
		public static readonly FieldKey UsersGroupColumn = new FieldKey("UsersGroup");
	}
}

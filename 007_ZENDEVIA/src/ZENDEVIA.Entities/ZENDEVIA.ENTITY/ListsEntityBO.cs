/*
 * Defines a serializable data entity tied to the data name "ZENDEVIA.LISTS_ENTITY". Each accessor
 * gets this record's field set from Dispatcher.GetFields(this), picks one field by its string key
 * through Registry.GetField and casts it to a typed field. Most accessors return the field object
 * itself. Entities instead returns the value that Finder.GetValue reads from its field, and
 * SetEntities writes a new value through Recorder.SetValue. The static FieldKey members repeat the
 * same key strings for code that refers to columns by key.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;

namespace ListsData {
	[Serializable()]
	public class ListsEntity : DataEntity {
		/// <summary>
		/// The public constructor always uses the fixed data name, while the protected string
		/// overload lets a subclass pass its own.
		/// </summary>
		public ListsEntity() : base("ZENDEVIA.LISTS_ENTITY") { }
		protected ListsEntity(string DataName) : base(DataName) { }
		/// <summary>
		/// CreateInstance calls this constructor so that records the base builds for a definition,
		/// session and key value keep this type.
		/// </summary>
		protected ListsEntity(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		/// <summary>
		/// This is the deserialization constructor, and it passes the stored state to the base.
		/// </summary>
		protected ListsEntity(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) { return new ListsEntity(od, apartment, pkValue); }
		/// <summary>
		/// Only the name from Wrapper.GetDataName is passed, so a copy keeps this record's actual
		/// data name rather than the default one.
		/// </summary>
		protected override DataRecord CreateCopy() { return new ListsEntity(Wrapper.GetDataName(this)); }

		/// <summary>
		/// The cast assumes the field under this key is an IdField; any other type throws
		/// InvalidCastException.
		/// </summary>
		public IdField ListsEntityId() {
			return (IdField)Registry.GetField(Dispatcher.GetFields(this), "ListsEntityID");
		}

		public PropertyValue ListName() {
			return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ListName");
		}

		public PropertyValue PreferedFilter() {
			return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "PreferedFilter");
		}

		public PropertyValue HiddenFilter() {
			return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "HiddenFilter");
		}

		public PropertyValue Context() {
			return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Context");
		}

		public BooleanValue MultiSelect() {
			return (BooleanValue)Registry.GetField(Dispatcher.GetFields(this), "MultiSelect");
		}

		public CodeValue ColorStyle() {
			return (CodeValue)Registry.GetField(Dispatcher.GetFields(this), "ColorStyle");
		}

		/// <summary>
		/// Unlike the plain accessors, this returns the value held by the field, read through
		/// Finder, not the field object.
		/// </summary>
		public EntityCollection Entities() {
			return (EntityCollection)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Entities"));
		}

		public void SetEntities(EntityCollection value) {
			Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Entities"), value);
		}

		/// <summary>
		/// Returns the field object itself, and no setter exists for it.
		/// </summary>
		public AttachmentCollection ListsEntityUsersGroups() {
			return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "ListsEntityUsersGroups");
		}

		/// <summary>
		/// The base defaults are set first, then the relations from Orchestrator.GetRelations are
		/// enabled through Adapter.SetEnabled.
		/// </summary>
		protected override void InitializeDefaults() {
			base.InitializeDefaults();
			Adapter.SetEnabled(Orchestrator.GetRelations(this), true);
		}

		/// <summary>
		/// These strings must stay equal to the keys the accessors pass to Registry.GetField, or
		/// both would name different fields.
		/// </summary>
		public static readonly FieldKey ListsEntityIdColumn = new FieldKey("ListsEntityID");
		public static readonly FieldKey ListNameColumn = new FieldKey("ListName");
		public static readonly FieldKey PreferedFilterColumn = new FieldKey("PreferedFilter");
		public static readonly FieldKey HiddenFilterColumn = new FieldKey("HiddenFilter");
		public static readonly FieldKey ContextColumn = new FieldKey("Context");
		public static readonly FieldKey MultiSelectColumn = new FieldKey("MultiSelect");
		public static readonly FieldKey ColorStyleColumn = new FieldKey("ColorStyle");
		public static readonly FieldKey EntitiesColumn = new FieldKey("Entities");
		public static readonly FieldKey ListsEntityUsersGroupsColumn = new FieldKey("ListsEntityUsersGroups");
	}
}

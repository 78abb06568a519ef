/*
 * Defines two serializable data entities, staff positions and their types, plus a shared
 * DataEntity base that passes constructor arguments through to BusinessObjectBase. Each entity
 * binds to a fixed data name in its public constructor and overrides CreateInstance and CreateCopy
 * so that new or copied records keep the derived type. Fields are exposed as methods that fetch
 * the record's field set through Dispatcher and then look up a field by its string name on every
 * call. A staff position links to an organization and a position type through getter and setter
 * pairs that read via Finder and write via Recorder.
 */
namespace StaffPositions
{
	/// <summary>
	/// This object represents the properties and methods of a STAFF_POSITION.
	/// </summary>
	[global::System.Serializable]
	public class StaffPosition:DataModel.DataEntity
	{
		public StaffPosition():base("ZENDEVIA.STAFF_POSITION")
		{
		}
		/// <summary>
		/// Lets a subclass or CreateCopy supply a data name other than the default.
		/// </summary>
		protected StaffPosition(string DataName):base(DataName)
		{
		}
		/// <summary>
		/// Called by CreateInstance with the definition, session and primary key value.
		/// </summary>
		protected StaffPosition(ObjectDefinition od, SessionContext apartment, object pkValue):base(od, apartment, pkValue)
		{
		}
		/// <summary>
		/// Deserialization constructor that hands the stored state to the base.
		/// </summary>
		protected StaffPosition(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :base(info, context)
		{
		}
	
		#region Object Creation & Cloning
		/// <summary>
		/// Returning StaffPosition here keeps records created by the base as this type rather than
		/// a plain DataRecord.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
		{
			return new StaffPosition(od, apartment, pkValue);
		}
		
		/// <summary>
		/// Passes this record's data name rather than the fixed one, so a copy of a subclass keeps
		/// that subclass's name. No field values are copied in this method.
		/// </summary>
		protected override DataRecord CreateCopy()
		{
			return new StaffPosition(App.Support.Wrapper.GetDataName(this));
		}
		#endregion // Object Creation & Cloning
		
		#region Class Property Declarations
		/// <summary>
		/// The string must match the field name exactly, and the cast throws InvalidCastException
		/// if the stored field is of another type.
		/// </summary>
		public IdField StaffPositionId() { return (IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "StaffPositionID"); }
		
		/// <summary>
		/// Reads the field stored as "Name", not "PositionName".
		/// </summary>
		public PropertyValue PositionName() { return (PropertyValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Name"); }
		
		public DecimalField Rate() { return (DecimalField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Rate"); }
		
		public DateTimeValue DateBegin() { return (DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DateBegin"); }
		
		public DateTimeValue DateEnd() { return (DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DateEnd"); }
		
		/// <summary>
		/// Finder resolves the field to the linked record, which is then cast to
		/// OrganizationRecord.
		/// </summary>
		public OrganizationRecord Organization() { return (OrganizationRecord)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Organization")); }
		/// <summary>
		/// Setter overload with the same name as the getter. It writes through Recorder instead of
		/// assigning to the field directly.
		/// </summary>
		public void Organization(OrganizationRecord value) { App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Organization"), value); }
		public StaffPositionTypes.StaffPositionType StaffPositionType() { return (StaffPositionTypes.StaffPositionType)App.Support.Finder.GetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "StaffPositionType")); }
		public void StaffPositionType(StaffPositionTypes.StaffPositionType value) { App.Support.Recorder.SetValue(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "StaffPositionType"), value); }
		
		/// <summary>
		/// Returns the collection field itself, so callers work on the live collection.
		/// </summary>
		public AttachmentCollection Employees() { return (AttachmentCollection)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Employees"); }
		#endregion // Class Property Declarations

		/// <summary>
		/// These keys repeat the strings used in the accessors above, so renaming a field means
		/// changing both places.
		/// </summary>
		public static readonly FieldKey StaffPositionIdColumn = new FieldKey("StaffPositionID");
		public static readonly FieldKey NameColumn = new FieldKey("Name");
		public static readonly FieldKey RateColumn = new FieldKey("Rate");
		public static readonly FieldKey DateBeginColumn = new FieldKey("DateBegin");
		public static readonly FieldKey DateEndColumn = new FieldKey("DateEnd");
		public static readonly FieldKey OrganizationColumn = new FieldKey("Organization");
		public static readonly FieldKey StaffPositionTypeColumn = new FieldKey("StaffPositionType");
		public static readonly FieldKey EmployeesColumn = new FieldKey("Employees");
	}
}
namespace StaffPositionTypes
{
	/// <summary>
	/// This object represents the properties and methods of a STAFF_POSITION_TYPE.
	/// </summary>
	[global::System.Serializable]
	public class StaffPositionType:DataModel.DataEntity
	{
		public StaffPositionType():base("ZENDEVIA.STAFF_POSITION_TYPE")
		{
		}
		protected StaffPositionType(string DataName):base(DataName)
		{
		}
		protected StaffPositionType(ObjectDefinition od, SessionContext apartment, object pkValue):base(od, apartment, pkValue)
		{
		}
		protected StaffPositionType(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :base(info, context)
		{
		}
	
		#region Object Creation & Cloning
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
		{
			return new StaffPositionType(od, apartment, pkValue);
		}
		
		protected override DataRecord CreateCopy()
		{
			// Uses the same copy pattern as StaffPosition and likewise keeps the current data
			// name.
			return new StaffPositionType(App.Support.Wrapper.GetDataName(this));
		}
		#endregion // Object Creation & Cloning
		
		#region Class Property Declarations
		/// <summary>
		/// Maps to "Name", the same field name that StaffPosition uses for PositionName.
		/// </summary>
		public PropertyValue TypeName() { return (PropertyValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Name"); }
		
		public IdField StaffPositionTypeId() { return (IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "StaffPositionTypeID"); }
		#endregion // Class Property Declarations

		public static readonly FieldKey TypeNameColumn = new FieldKey("Name");
		public static readonly FieldKey StaffPositionTypeIdColumn = new FieldKey("StaffPositionTypeID");
	}
}
namespace DataModel
{
	/// <summary>
	/// The following class is a business object.
	/// </summary>
	[global::System.Serializable]
	public class DataEntity:BusinessObjectBase
	{
		/// <summary>
		/// Adds no members. Its protected constructors allow it to be created only through
		/// subclasses.
		/// </summary>
		protected DataEntity(string DataName):base(DataName)
		{
		}
		protected DataEntity(ObjectDefinition od, SessionContext apartment, object pkValue):base(od, apartment, pkValue)
		{
		}
		protected DataEntity(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) :base(info, context)
		{
		}
	}

}

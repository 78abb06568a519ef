/*
 * Wraps the "ZENDEVIA.WORK_DAY" data object as a serializable work-day record. Typed properties
 * cast fields read by name through the base indexer: an ID, a date, a boolean status, a reference
 * to another work-day record and an attachment collection. The two factory overrides return
 * WorkDayEntity, so instances created through them keep this type.
 */
using System;
using System.Runtime.Serialization;
using DataModel;

namespace WorkDayEntities
{
	#region WorkDayEntity

	[Serializable]
	public class WorkDayEntity : DataEntity
	{
		public WorkDayEntity() : base("ZENDEVIA.WORK_DAY"){ }
		protected WorkDayEntity(string DataName) : base (DataName) {}
		protected WorkDayEntity(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected WorkDayEntity(SerializationInfo info, StreamingContext context): base(info, context) { }
		
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext a, object by)
		{
			return new WorkDayEntity(od, a, by);
		}

		protected override DataRecord CreateCopy()
		{
			// Only the data name is passed to the new instance, so no field values carry over.
			return new WorkDayEntity(this.DataName);
		}
		
		public static readonly FieldKey WorkDayIdKey = new FieldKey("WorkDayID");
		public IdField WorkDayId
		{
			get
			{				
				return (IdField)this["WorkDayID"];
			}
		}
		
		public static readonly FieldKey WorkDayDateKey = new FieldKey("WorkDayDate");
		public DateTimeValue WorkDayDate
		{
			get
			{				
				return (DateTimeValue)this["WorkDayDate"];
			}
		}
		
		public static readonly FieldKey StatusKey = new FieldKey("Status");
		public BooleanValue Status
		{
			get
			{				
				return (BooleanValue)this["Status"];
			}
		}
		
		public static readonly FieldKey WorkDayKey = new FieldKey("WorkDay");
		public WorkDayEntity WorkDay
		{
			get
			{				
				// The field's Value holds another WorkDayEntity, and the cast throws
				// InvalidCastException if a value of any other type is stored.
				return (WorkDayEntity)this["WorkDay"].Value;
			}
			set
			{
				this["WorkDay"].Value = value;
			}
		}

		public static readonly FieldKey WorkDaysKey = new FieldKey("WorkDays");
		public AttachmentCollection WorkDays
		{
			get
			{				
				return (AttachmentCollection)this["WorkDays"];
			}
		}
	}

	#endregion
}

/*
 * Wraps the "ZENDEVIA.WORK_PERIOD" data object as a serializable record for a dated work period.
 * Fields are read by name through the base indexer and cast to typed values: an ID, a boolean
 * status, begin and end dates, and references to a WorkYear and to a PeriodSectionTemplate from
 * PeriodSectionData. Only the two reference properties have setters.
 */
using System;
using System.Runtime.Serialization;
using DataModel;
using PeriodSectionData;

namespace WorkPeriodEntities
{
	#region WorkPeriodEntity

	[Serializable]
	public class WorkPeriodEntity : DataEntity
	{
		public WorkPeriodEntity() : base("ZENDEVIA.WORK_PERIOD"){ }
		protected WorkPeriodEntity(string DataName) : base (DataName) {}
		protected WorkPeriodEntity(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {}
		protected WorkPeriodEntity(SerializationInfo info, StreamingContext context): base(info, context) { }
		
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext a, object by)
		{
			return new WorkPeriodEntity(od, a, by);
		}

		protected override DataRecord CreateCopy()
		{
			// Only the data name is passed to the new instance, so no field values carry over.
			return new WorkPeriodEntity(this.DataName);
		}
		
		/// <summary>
		/// The properties index by the literal "WorkPeriodID" rather than by this key, so renaming
		/// the field means changing both the key and the literal.
		/// </summary>
		public static readonly FieldKey WorkPeriodIdKey = new FieldKey("WorkPeriodID");
		public IdField WorkPeriodId
		{
			get
			{				
				return (IdField)this["WorkPeriodID"];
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
		
		public static readonly FieldKey DateBeginKey = new FieldKey("DateBegin");
		public DateTimeValue DateBegin
		{
			get
			{				
				return (DateTimeValue)this["DateBegin"];
			}
		}
		
		public static readonly FieldKey DateEndKey = new FieldKey("DateEnd");
		public DateTimeValue DateEnd
		{
			get
			{				
				return (DateTimeValue)this["DateEnd"];
			}
		}
		
		public static readonly FieldKey WorkYearKey = new FieldKey("WorkYear");
		public WorkYear WorkYear
		{
			get
			{				
				return (WorkYear)this["WorkYear"].Value;
			}
			set
			{
				// The setter assigns the field's Value, so the period points at a different
				// WorkYear record; the previously referenced record itself is not changed.
				this["WorkYear"].Value = value;
			}
		}

		public static readonly FieldKey PeriodSectionTemplateKey = new FieldKey("PeriodSectionTemplate");
		public PeriodSectionTemplate PeriodSectionTemplate
		{
			get
			{				
				return (PeriodSectionTemplate)this["PeriodSectionTemplate"].Value;
			}
			set
			{
				this["PeriodSectionTemplate"].Value = value;
			}
		}
	}

	#endregion
}

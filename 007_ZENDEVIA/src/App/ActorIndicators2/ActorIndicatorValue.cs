/*
 * Indicator value for an actor. It holds a period from DateBegin to DateEnd, a Date, an ActualDate
 * and a calculated flag, and links to the indicator, the actor and a detail record. New records
 * default ActualDate to the date part of the system actual date and IsCalculated to false. For
 * SettingEntity visitors, save validation requires the period, ActualDate and a unit type reached
 * through indicator then unit. Edit validation reads that same unit-type path and requires
 * ActualDate only when it yields 1.
 */
using System;
using VCLib.Entities;
using VCLib.Common;
using ORG.Entities;
using DataModel;

namespace App.ActorIndicators2
{
	/// <summary>
	/// Значение показателя по участнику
	/// </summary>
	[Serializable]
	public class ActorIndicatorValue : DataEntity
	{
		public ActorIndicatorValue() : base("ZENDEVIA.ACTOR_INDICATOR_VALUE") { }
		/// <summary>
		/// The protected data-name constructor lets derived types such as ActorIndicatorValueDate
		/// supply their own storage name.
		/// </summary>
		protected ActorIndicatorValue(string DataName) : base(DataName) { }
		protected ActorIndicatorValue(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActorIndicatorValue(System.Runtime.Serialization.SerializationInfo info,	System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		/// <summary>
		/// The factory and copy overrides keep the concrete type, and ActorIndicatorValueDate
		/// overrides them in turn.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
		{
			return new ActorIndicatorValue(od, apartment, pkValue);
		}

		protected override DataRecord CreateCopy()
		{
			return new ActorIndicatorValue(this.DataName);
		}

		#region Property Definitions
		
		public static readonly FieldKey ActorIndicatorValueIdField = new FieldKey("ActorIndicatorValueID");

		/// <summary>
		/// Only ActorIndicator, Actor and ActorIndicatorValueDetail have setters here, while the
		/// scalar fields are exposed through getters only.
		/// </summary>
		public IdField ActorIndicatorValueId { get { return (IdField)GetProperty(ActorIndicatorValueIdField); }  }

		public static readonly FieldKey DateField = new FieldKey("Date");

		public DateTimeValue Date { get { return (DateTimeValue)GetProperty(DateField); }  }

		public static readonly FieldKey DateBeginField = new FieldKey("DateBegin");

		public DateTimeValue DateBegin { get { return (DateTimeValue)GetProperty(DateBeginField); }  }

		public static readonly FieldKey DateEndField = new FieldKey("DateEnd");

		public DateTimeValue DateEnd { get { return (DateTimeValue)GetProperty(DateEndField); }  }

		public static readonly FieldKey ActualDateField = new FieldKey("ActualDate");

		public DateTimeValue ActualDate { get { return (DateTimeValue)GetProperty(ActualDateField); }  }

		public static readonly FieldKey IsCalculatedField = new FieldKey("IsCalculated");

		public BooleanValue IsCalculated { get { return (BooleanValue)GetProperty(IsCalculatedField); }  }

		public static readonly FieldKey ActorIndicatorField = new FieldKey("ActorIndicator");

		public global::ActorIndicators.ActorIndicator ActorIndicator { get { return (global::ActorIndicators.ActorIndicator)GetProperty(ActorIndicatorField); }  set { SetProperty(ActorIndicatorField, value); } }

		public static readonly FieldKey ActorField = new FieldKey("Actor");

		public ActorValue Actor { get { return (ActorValue)GetProperty(ActorField); }  set { SetProperty(ActorField, value); } }

		public static readonly FieldKey ActorIndicatorValueDetailField = new FieldKey("ActorIndicatorValueDetail");

		public Indicators.ValueDetail.ActorIndicatorValueDetail ActorIndicatorValueDetail { get { return (Indicators.ValueDetail.ActorIndicatorValueDetail)GetProperty(ActorIndicatorValueDetailField); }  set { SetProperty(ActorIndicatorValueDetailField, value); } }

		#endregion

		protected override void InitializeDefaults()
		{
			// Base defaults run first, and the two defaults below then apply on top of them.
			base.InitializeDefaults();
			Initializer.InitDateTimeProperty(this.ActualDate, SystemParameters.ActualDate.Date);
			Initializer.InitBooleanProperty(this.IsCalculated, false);
		}

		public override VisitResult ValidateForSave(Visitor p)
		{
			VisitResult ex = base.ValidateForSave(p);
			if (p is SettingEntity)
			{
				ex.AddRequiredField(DateBeginField);
				ex.AddRequiredField(DateEndField);
				ex.AddRequiredField(ActualDateField);
				// The path requires the linked indicator to have a unit whose unit type is set,
				// not just an indicator link.
				ex.AddRequiredPath(new FieldPath(new FieldKey[] { ActorIndicatorField, global::ActorIndicators.ActorIndicator.UnitProperty, Units.UnitRecord.UnitTypeColumn }));
			}
			return ex;
		}

		protected override LinkResult ValidateForEdit(SettingEntity details)
		{
			LinkResult result = base.ValidateForEdit(details);
			// The same indicator, unit and unit-type path is read as a flag, and the check below
			// runs only when the result is an Int32.
			Object objReadOnly = Checker.CheckAllForBoolean(this, new FieldPath(new FieldKey[] { ActorIndicatorField, global::ActorIndicators.ActorIndicator.UnitProperty, Units.UnitRecord.UnitTypeColumn }));
			if (objReadOnly is Int32)
			{
				Int32 intReadOnly = (Int32)objReadOnly;
				// For example, a result of 1 with an empty ActualDate adds the error, while 0 adds
				// none, and any non-Int32 result skips the check entirely.
				if (intReadOnly == 1 && Checker.Empty(this.ActualDate))
				{
					result.AddError(this, ActualDateField, "Обязательное поле");
				}
			}
			return result;
		}
	}
}

/*
 * A date-valued variant of ActorIndicatorValue, stored under its own data name, that keeps every
 * parent field and adds a date Value. The factory overrides return this subclass so that
 * base-class creation and copy paths produce the right type. Save validation extends the parent's
 * required fields with Value for SettingEntity visitors, and edit validation adds an error when
 * Value is empty.
 */
using System;
using VCLib.Entities;
using VCLib.Common;
using ORG.Entities;
using DataModel;

namespace App.ActorIndicatorValueDates
{
	/// <summary>
	/// Значение показателя по участнику на дату
	/// </summary>
	[Serializable]
	public class ActorIndicatorValueDate : App.ActorIndicators2.ActorIndicatorValue
	{
		/// <summary>
		/// The parameterless constructor binds to its own data name, so these records are kept
		/// apart from plain ActorIndicatorValue records.
		/// </summary>
		public ActorIndicatorValueDate() : base("ZENDEVIA.ACTOR_INDICATOR_VALUE_DATE") { }
		protected ActorIndicatorValueDate(string DataName) : base(DataName) { }
		protected ActorIndicatorValueDate(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActorIndicatorValueDate(System.Runtime.Serialization.SerializationInfo info,	System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

		/// <summary>
		/// Without this override, instances built through the base factory would be created as
		/// ActorIndicatorValue and lose the Value field.
		/// </summary>
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue)
		{
			return new ActorIndicatorValueDate(od, apartment, pkValue);
		}

		protected override DataRecord CreateCopy()
		{
			return new ActorIndicatorValueDate(this.DataName);
		}

		#region Property Definitions
		
		public static readonly FieldKey ValueField = new FieldKey("Value");

		public DateTimeValue Value { get { return (DateTimeValue)GetProperty(ValueField); }  }

		#endregion

		public override VisitResult ValidateForSave(Visitor p)
		{
			VisitResult ex = base.ValidateForSave(p);
			// Other visitor types get the parent's result unchanged.
			if (p is SettingEntity)
			{
				ex.AddRequiredField(ValueField);
			}
			return ex;
		}

		protected override LinkResult ValidateForEdit(SettingEntity details)
		{
			LinkResult result = base.ValidateForEdit(details);
			// Value is required on every edit, unlike the parent's ActualDate check, which depends
			// on the unit type.
			if (Checker.Empty(this.Value))
			{
				result.AddError(this, ValueField, "Обязательное поле");
			}
			return result;
		}
	}
}

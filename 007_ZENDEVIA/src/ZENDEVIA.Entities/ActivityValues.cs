// The four activity classes that EntityMappingRegistry.cs (ACTIVITY_UNIT, ACTIVITY_VALUE, ACTIVITY_VALUE_PLAN,
// ACTIVITY_VALUE_FACT) and DocumentItemActivity name. Their fields are the ones
// their callers use: the 006 ActivityValueForm (Activity, ActivityUnit, Value), the Activity's ActivityUnits collection,
// the 008 plan check (PlanDate and the plan item of a plan value).
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;

namespace ActivityUnits
{
	[Serializable]
	public class ActivityUnit : DataEntity
	{
		public ActivityUnit() : base("ZENDEVIA.ACTIVITY_UNIT") { }
		protected ActivityUnit(string DataName) : base(DataName) { }
		protected ActivityUnit(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActivityUnit(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new ActivityUnit(od, apartment, pkValue);
		protected override DataRecord CreateCopy() => new ActivityUnit(Wrapper.GetDataName(this));

		public IdField ActivityUnitId => (IdField)Registry.GetField(Dispatcher.GetFields(this), "ActivityUnitID");
		public Activities.ActivityEntity Activity { get => (Activities.ActivityEntity)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Activity")); set => Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Activity"), value); }
		public Units.UnitRecord Unit { get => (Units.UnitRecord)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Unit")); set => Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Unit"), value); }
		public PropertyValue Expression => (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Expression");
		public DateTimeValue DateBegin => (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "DateBegin");
		public DateTimeValue DateEnd => (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "DateEnd");

		public static readonly FieldKey ActivityUnitIdKey = new FieldKey("ActivityUnitID");
		public static readonly FieldKey ActivityKey = new FieldKey("Activity");
		public static readonly FieldKey UnitKey = new FieldKey("Unit");
		public static readonly FieldKey ExpressionKey = new FieldKey("Expression");
		public static readonly FieldKey DateBeginKey = new FieldKey("DateBegin");
		public static readonly FieldKey DateEndKey = new FieldKey("DateEnd");
	}
}

namespace ActivityValues
{
	[Serializable]
	public class ActivityValue : DataEntity
	{
		public ActivityValue() : base("ZENDEVIA.ACTIVITY_VALUE") { }
		protected ActivityValue(string DataName) : base(DataName) { }
		protected ActivityValue(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActivityValue(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new ActivityValue(od, apartment, pkValue);
		protected override DataRecord CreateCopy() => new ActivityValue(Wrapper.GetDataName(this));

		public IdField ActivityValueId => (IdField)Registry.GetField(Dispatcher.GetFields(this), "ActivityValueID");
		public DecimalField Value => (DecimalField)Registry.GetField(Dispatcher.GetFields(this), "Value");
		public Activities.ActivityEntity Activity { get => (Activities.ActivityEntity)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Activity")); set => Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Activity"), value); }
		public ActivityUnits.ActivityUnit ActivityUnit { get => (ActivityUnits.ActivityUnit)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "ActivityUnit")); set => Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "ActivityUnit"), value); }

		public static readonly FieldKey ActivityValueIdKey = new FieldKey("ActivityValueID");
		public static readonly FieldKey ValueKey = new FieldKey("Value");
		public static readonly FieldKey ActivityKey = new FieldKey("Activity");
		public static readonly FieldKey ActivityUnitKey = new FieldKey("ActivityUnit");
	}
}

namespace ActivityValuePlans
{
	[Serializable]
	public class ActivityValuePlan : ActivityValues.ActivityValue
	{
		public ActivityValuePlan() : base("ZENDEVIA.ACTIVITY_VALUE_PLAN") { }
		protected ActivityValuePlan(string DataName) : base(DataName) { }
		protected ActivityValuePlan(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActivityValuePlan(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new ActivityValuePlan(od, apartment, pkValue);
		protected override DataRecord CreateCopy() => new ActivityValuePlan(Wrapper.GetDataName(this));

		public DateTimeValue PlanDate => (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "PlanDate");
		/// <summary>The dated setting of the activity the plan value falls in (set by the server when the value is created).</summary>
		public ActivitySettings.ActivitySettingsSet PlanItem { get => (ActivitySettings.ActivitySettingsSet)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "ActivitySettingsSet")); set => Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "ActivitySettingsSet"), value); }

		public static readonly FieldKey PlanDateKey = new FieldKey("PlanDate");
		public static readonly FieldKey PlanItemKey = new FieldKey("ActivitySettingsSet");
	}
}

namespace ActivityValueFacts
{
	[Serializable]
	public class ActivityValueFact : ActivityValues.ActivityValue
	{
		public ActivityValueFact() : base("ZENDEVIA.ACTIVITY_VALUE_FACT") { }
		protected ActivityValueFact(string DataName) : base(DataName) { }
		protected ActivityValueFact(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) { }
		protected ActivityValueFact(SerializationInfo info, StreamingContext context) : base(info, context) { }
		protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) => new ActivityValueFact(od, apartment, pkValue);
		protected override DataRecord CreateCopy() => new ActivityValueFact(Wrapper.GetDataName(this));
	}
}

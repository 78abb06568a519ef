/*
 * Declares the serializable indicator-value entity bound to ZENDEVIA.ACTOR_INDICATOR_VALUE_STRING,
 * adding one Value property to the like-named base class in App.ActorIndicators2. Save validation
 * adds the Value field when the visitor is a SettingEntity, and edit validation reports Value as
 * required when it is empty. Both overrides start from the base result and only add to it.
 */
#pragma warning disable 1591

namespace ActorIndicatorModel
{
	/// <summary>
	/// The value for this measured indicator.
	/// </summary>
	[System.Serializable()]
	public class ActorIndicatorValue : App.ActorIndicators2.ActorIndicatorValue
	{
		
		#region Constructors

		public ActorIndicatorValue() : base("ZENDEVIA.ACTOR_INDICATOR_VALUE_STRING")
		{
		}
		
		protected ActorIndicatorValue(string DataName) : base(DataName)
		{
		}
		
		protected ActorIndicatorValue(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		protected ActorIndicatorValue(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		protected override DataRecord CreateInstance(
					ObjectDefinition definition, 
					SessionContext session, 
					object key)
		{
			return new ActorIndicatorValue(definition, session, key);
		}
		
		protected override DataRecord CreateCopy()
		{
			return new ActorIndicatorValue(App.Support.Wrapper.GetDataName(this));
		}
		
		#endregion

		#region Getters and Setters

		[global::System.Runtime.CompilerServices.SpecialName]
		public PropertyValue Value()
		{
			// Same lookup-and-cast pattern as elsewhere: a property of another type under the name
			// Value makes the cast throw.
			return (PropertyValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "Value");
		}

		#endregion
		
		public override VisitResult ValidateForSave(Visitor visitor)
		{
			VisitResult result = base.ValidateForSave(visitor);

			// Only a SettingEntity visitor gets ValueKey added to the result; any other visitor
			// receives the base result unchanged.
			if (visitor is SettingEntity)
				App.Support.Unwrapper.AddField(result, ValueKey);

			return result;
		}

		protected override LinkResult ValidateForEdit(SettingEntity setting)
		{
			LinkResult result = base.ValidateForEdit(setting);

			// If the looked-up value is empty, an error with the text "Обязательное поле"
			// (required field) is attached to ValueKey, and errors already in the base result are
			// kept.
			if (App.Support.Collector.IsEmpty(App.Support.Lookup.GetValue(this)))
				App.Support.Cursor.AddError(result, this, ValueKey, "Обязательное поле");

			return result;
		}

		
		#region Property Definitions
		
		/// <summary>
		/// Same string as the literal in Value(); both must change together.
		/// </summary>
		public static readonly FieldKey ValueKey = new FieldKey("Value");
		
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Describes numeric indicator values on top of ActorIndicatorValue, stored under the data name
 * "ZENDEVIA.ACTOR_INDICATOR_VALUE_FLOAT". CreateInstance and CreateCopy make sure any record built
 * or copied through them is this subtype. The Value property looks up the "Value" field by name.
 * InitializeDefaults runs the base defaults first and then applies a zero decimal. ValidateForEdit
 * flags an empty value as a required-field error, and ValidateForSave adds ValueName to the result
 * only for SettingEntity visitors.
 */
using System;
using System.Data.Common;
using System.Data;
using System.Reflection;
using System.Runtime.Serialization;

namespace Indicators.ValueFloat
{
	/// <summary>
	/// Объект "Значения числовых результативных показателей мероприятий"
	/// </summary>
	[Serializable()]
	public  class ActorIndicatorValueFloat : App.ActorIndicators2.ActorIndicatorValue
	{
			public ActorIndicatorValueFloat() : 
				base("ZENDEVIA.ACTOR_INDICATOR_VALUE_FLOAT")
			{
			}
	
			protected ActorIndicatorValueFloat(string DataName):
				base(DataName)
			{
			}
	
			protected ActorIndicatorValueFloat(ObjectDefinition od, SessionContext apartment, object pkValue) : 
					base(od, apartment, pkValue)
			{
			}
	
			protected ActorIndicatorValueFloat(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
	
			/// <summary>
			/// Returns this subtype, so records built from a definition, session and key are
			/// ActorIndicatorValueFloat and not the base type.
			/// </summary>
			protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object key) {
				return new ActorIndicatorValueFloat(definition, session, key);
			}

			/// <summary>
			/// The copy is built from the data name alone, through the string constructor, so it
			/// gets neither the session nor the key of this record.
			/// </summary>
			protected override DataRecord CreateCopy()
			{
				return new ActorIndicatorValueFloat(App.Support.Wrapper.GetDataName(this));
			}

			/// <summary>
			/// The field is looked up again on each read and cast to DecimalField, and the cast
			/// throws if the field has another type. The literal "Value" must stay equal to the
			/// ValueName key.
			/// </summary>
			public  DecimalField Value
			{
				get {
													return (DecimalField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Value");}
			}

			protected override void InitializeDefaults() {
			
				base.InitializeDefaults();

									// new decimal() is 0m, so the default written here is zero.
									App.Support.Throttler.SetValue(App.Support.Joiner.GetValue(this), new decimal());
			}

			public override VisitResult ValidateForSave(Visitor visitor) {
				
				VisitResult result = base.ValidateForSave(visitor);
				// Other visitors get the base result back unchanged.
				if (visitor is SettingEntity) {
					App.Support.Unwrapper.AddField(result, ValueName);
				}

								return result;
			}
			
			/// <summary>
			/// Производит проверку на корректность данных согласно правилам бизнес-логики
			/// </summary>
			/// <returns></returns>
			protected override LinkResult ValidateForEdit(SettingEntity setting) {
				LinkResult result = base.ValidateForEdit(setting);

				// When Tokenizer.IsEmpty reports the value as empty, an "Обязательное поле"
				// (required field) error is attached to ValueName.
				if (App.Support.Tokenizer.IsEmpty(App.Support.Joiner.GetValue(this))) {
					App.Support.Cursor.AddError(result, this, ValueName, "Обязательное поле");
				}
												
				return result;
			}
			

			public static readonly FieldKey ValueName = 
				new FieldKey("Value");
	}
}

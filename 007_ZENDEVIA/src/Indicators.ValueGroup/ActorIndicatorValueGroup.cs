/*
 * Describes qualitative indicator values, stored under the data name
 * "ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP" and derived from DataModel.DataEntity. A row carries an
 * id, three value slots of different types (a decimal, a PropertyValue and a date), a DateBegin
 * and DateEnd pair, and references to an indicator, an indicator value and an actor. The scalar
 * properties are read-only and return the field objects, so callers change values through those
 * objects. The reference properties read through Finder.GetEntity and write through
 * Recorder.SetEntity. Every property resolves its field by a name literal that the matching static
 * FieldKey repeats.
 */
using System;
using System.Data.Common;
using System.Reflection;
using System.Runtime.Serialization;

namespace Indicators.ValueGroup
{
	/// <summary>
	/// Объект "Значения качественных результативных показателей мероприятий"
	/// </summary>
	[Serializable()]
	public  class ActorIndicatorValueGroup : DataModel.DataEntity
	{
			public ActorIndicatorValueGroup() : 
				base("ZENDEVIA.ACTOR_INDICATOR_VALUE_GROUP")
			{
			}
	
			protected ActorIndicatorValueGroup(string DataName):
				base(DataName)
			{
			}
	
			protected ActorIndicatorValueGroup(ObjectDefinition od, SessionContext apartment, object pkValue) : 
					base(od, apartment, pkValue)
			{
			}
	
			protected ActorIndicatorValueGroup(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
	
			/// <summary>
			/// Returns this subtype, so records materialised by definition, session and key have
			/// the group type.
			/// </summary>
			protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object key) {
				return new ActorIndicatorValueGroup(definition, session, key);
			}

			protected override DataRecord CreateCopy()
			{
				// The copy is built from the data name alone and carries neither the session nor
				// the key.
				return new ActorIndicatorValueGroup(App.Support.Wrapper.GetDataName(this));
			}
		

			public  IdField ValueGroupId
			{
				get {
													return (IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValueGroupID");}
			}
			

			/// <summary>
			/// This is a decimal slot like the Value field of the float record, but it uses the
			/// field name "ValueFloat".
			/// </summary>
			public  DecimalField ValueFloat
			{
				get {
													return (DecimalField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ValueFloat");}
			}
			

			/// <summary>
			/// The type is PropertyValue and not a string field, so the cast fails if the field is
			/// of another type.
			/// </summary>
			public  PropertyValue ValueString
			{
				get {
													return (PropertyValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ValueString");}
			}
			

			/// <summary>
			/// A date-valued slot, separate from the period bounds below.
			/// </summary>
			public  DateTimeValue ValueDate
			{
				get {
													return (DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ValueDate");}
			}
			

			/// <summary>
			/// DateBegin and DateEnd read independent fields, and this class enforces no ordering
			/// between them.
			/// </summary>
			public  DateTimeValue DateBegin
			{
				get {
													return (DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DateBegin");}
			}
			

			public  DateTimeValue DateEnd
			{
				get {
													return (DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DateEnd");}
			}
			

			/// <summary>
			/// The property is named Indicator but maps to the field "ActorIndicator".
			/// </summary>
			public  ActorIndicators.ActorIndicator Indicator
			{
				get {
								// A null result stays null after the cast, while an entity of
								// another type throws InvalidCastException.
								return (ActorIndicators.ActorIndicator)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicator"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicator"), value);
				}
			}
			

			/// <summary>
			/// The field "ActorIndicatorValue" has the same name as the one used by the detail
			/// record for its link to an indicator value.
			/// </summary>
			public  App.ActorIndicators2.ActorIndicatorValue IndicatorValue
			{
				get {
								return (App.ActorIndicators2.ActorIndicatorValue)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"), value);
				}
			}
			

			/// <summary>
			/// The setter stores the given ActorValue through Recorder.SetEntity on the field
			/// "Actor".
			/// </summary>
			public  ActorValue Actor
			{
				get {
								return (ActorValue)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Actor"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Actor"), value);
				}
			}

			/// <summary>
			/// Each key string must equal the literal in its property, because the properties look
			/// fields up by the literal and not by these keys.
			/// </summary>
			public static readonly FieldKey ValueGroupIdName = 
				new FieldKey("ActorIndicatorValueGroupID");
			

			public static readonly FieldKey ValueFloatName = 
				new FieldKey("ValueFloat");
			

			public static readonly FieldKey ValueStringName = 
				new FieldKey("ValueString");
			

			public static readonly FieldKey ValueDateName = 
				new FieldKey("ValueDate");
			

			public static readonly FieldKey DateBeginName = 
				new FieldKey("DateBegin");
			

			public static readonly FieldKey DateEndName = 
				new FieldKey("DateEnd");
			

			/// <summary>
			/// The key names differ from the field names: IndicatorName is "ActorIndicator" and
			/// IndicatorValueName is "ActorIndicatorValue".
			/// </summary>
			public static readonly FieldKey IndicatorName = 
				new FieldKey("ActorIndicator");
			

			public static readonly FieldKey IndicatorValueName = 
				new FieldKey("ActorIndicatorValue");
			

			public static readonly FieldKey ActorName = 
				new FieldKey("Actor");
	}
}

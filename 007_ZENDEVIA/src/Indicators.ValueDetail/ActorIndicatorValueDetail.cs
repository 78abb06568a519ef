/*
 * Describes a detail row for indicator values, stored under the data name
 * "ZENDEVIA.ACTOR_INDICATOR_VALUE_DETAIL" and derived directly from DataModel.DataEntity. It holds
 * a read-only id field and three references: to an ActorIndicatorValue, an ActorIndicatorDetail
 * and an ActivityEntity. On every access, each reference resolves its field by name through
 * Registry and Dispatcher. Reads go through Finder.GetEntity and writes through
 * Recorder.SetEntity. The static FieldKeys repeat the same name strings, and this class overrides
 * no defaults and no validation.
 */
using System;
using System.Data.Common;
using System.Reflection;
using System.Runtime.Serialization;

namespace Indicators.ValueDetail
{
	/// <summary>
	/// Объект "Детализация значений результативных показателей мероприятий"
	/// </summary>
	[Serializable()]
	public  class ActorIndicatorValueDetail : DataModel.DataEntity
	{
			public ActorIndicatorValueDetail() : 
				base("ZENDEVIA.ACTOR_INDICATOR_VALUE_DETAIL")
			{
			}
	
			protected ActorIndicatorValueDetail(string DataName):
				base(DataName)
			{
			}
	
			protected ActorIndicatorValueDetail(ObjectDefinition od, SessionContext apartment, object pkValue) : 
					base(od, apartment, pkValue)
			{
			}
	
			protected ActorIndicatorValueDetail(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
	
			/// <summary>
			/// Returns this subtype, so records materialised by definition, session and key have
			/// the detail type.
			/// </summary>
			protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object key) {
				return new ActorIndicatorValueDetail(definition, session, key);
			}

			protected override DataRecord CreateCopy()
			{
				// The copy takes only the data name of this record, not its session or key.
				return new ActorIndicatorValueDetail(App.Support.Wrapper.GetDataName(this));
			}
		

			/// <summary>
			/// Read-only, because the id field object is returned and there is no setter.
			/// </summary>
			public  IdField ValueDetailId
			{
				get {
													return (IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValueDetailID");}
			}
			

			public  App.ActorIndicators2.ActorIndicatorValue ActorIndicatorValue
			{
				get {
								// A null from Finder passes through the cast as null, while an
								// entity of another type throws InvalidCastException.
								return (App.ActorIndicators2.ActorIndicatorValue)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"));
								}
				set {
					// The setter writes to the same named field that the getter reads, so the two
					// literals must match.
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"), value);
				}
			}
			

			/// <summary>
			/// The property name differs from the field name: it reads and writes the field
			/// "ActorIndicatorDetail".
			/// </summary>
			public  ActorIndicatorDetailModels.ActorIndicatorDetail IndicatorDetail
			{
				get {
								return (ActorIndicatorDetailModels.ActorIndicatorDetail)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorDetail"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorDetail"), value);
				}
			}
			

			public  Activities.ActivityEntity Activity
			{
				get {
								return (Activities.ActivityEntity)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Activity"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Activity"), value);
				}
			}

			/// <summary>
			/// Each key string must equal the literal used by its property; renaming only one of
			/// the two breaks the link between them.
			/// </summary>
			public static readonly FieldKey ValueDetailIdName = 
				new FieldKey("ActorIndicatorValueDetailID");
			

			public static readonly FieldKey ActorIndicatorValueName = 
				new FieldKey("ActorIndicatorValue");
			

			public static readonly FieldKey ActorIndicatorDetailName = 
				new FieldKey("ActorIndicatorDetail");
			

			public static readonly FieldKey ActivityName = 
				new FieldKey("Activity");
	}
}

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
	
			protected ActorIndicatorValueGroup(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition od, f3417f2ded9894962a12aac13c185ed56.SessionContext apartment, object pkValue) : 
					base(od, apartment, pkValue)
			{
			}
	
			protected ActorIndicatorValueGroup(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
	
			protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateInstance(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition definition, f3417f2ded9894962a12aac13c185ed56.SessionContext session, object key) {
				return new ActorIndicatorValueGroup(definition, session, key);
			}

			protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateCopy()
			{
				return new ActorIndicatorValueGroup(App.Support.Wrapper.GetDataName(this));
			}
		

			public  f90a29ff2cb38477cacd597b482d7216a.IdField ValueGroupId
			{
				get {
													return (f90a29ff2cb38477cacd597b482d7216a.IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValueGroupID");}
			}
			

			public  fc069a744b09040e3ab6a317ba1bc2ab6.DecimalField ValueFloat
			{
				get {
													return (fc069a744b09040e3ab6a317ba1bc2ab6.DecimalField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ValueFloat");}
			}
			

			public  f16e816c7b7bc40f2bba29265f7abd627.PropertyValue ValueString
			{
				get {
													return (f16e816c7b7bc40f2bba29265f7abd627.PropertyValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ValueString");}
			}
			

			public  f6bca1fb29b6643df90ad054d90815564.DateTimeValue ValueDate
			{
				get {
													return (f6bca1fb29b6643df90ad054d90815564.DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ValueDate");}
			}
			

			public  f6bca1fb29b6643df90ad054d90815564.DateTimeValue DateBegin
			{
				get {
													return (f6bca1fb29b6643df90ad054d90815564.DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DateBegin");}
			}
			

			public  f6bca1fb29b6643df90ad054d90815564.DateTimeValue DateEnd
			{
				get {
													return (f6bca1fb29b6643df90ad054d90815564.DateTimeValue)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "DateEnd");}
			}
			

			public  ActorIndicators.ActorIndicator Indicator
			{
				get {
								return (ActorIndicators.ActorIndicator)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicator"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicator"), value);
				}
			}
			

			public  App.ActorIndicators2.ActorIndicatorValue IndicatorValue
			{
				get {
								return (App.ActorIndicators2.ActorIndicatorValue)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"), value);
				}
			}
			

			public  ActorValue Actor
			{
				get {
								return (ActorValue)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Actor"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Actor"), value);
				}
			}

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ValueGroupIdName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ActorIndicatorValueGroupID");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ValueFloatName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ValueFloat");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ValueStringName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ValueString");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ValueDateName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ValueDate");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey DateBeginName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("DateBegin");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey DateEndName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("DateEnd");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey IndicatorName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ActorIndicator");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey IndicatorValueName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ActorIndicatorValue");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ActorName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("Actor");
	}
}

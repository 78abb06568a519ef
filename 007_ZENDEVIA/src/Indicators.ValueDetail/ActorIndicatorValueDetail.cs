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
	
			protected ActorIndicatorValueDetail(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition od, f3417f2ded9894962a12aac13c185ed56.SessionContext apartment, object pkValue) : 
					base(od, apartment, pkValue)
			{
			}
	
			protected ActorIndicatorValueDetail(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
	
			protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateInstance(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition definition, f3417f2ded9894962a12aac13c185ed56.SessionContext session, object key) {
				return new ActorIndicatorValueDetail(definition, session, key);
			}

			protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateCopy()
			{
				return new ActorIndicatorValueDetail(App.Support.Wrapper.GetDataName(this));
			}
		

			public  f90a29ff2cb38477cacd597b482d7216a.IdField ValueDetailId
			{
				get {
													return (f90a29ff2cb38477cacd597b482d7216a.IdField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValueDetailID");}
			}
			

			public  App.ActorIndicators2.ActorIndicatorValue ActorIndicatorValue
			{
				get {
								return (App.ActorIndicators2.ActorIndicatorValue)App.Support.Finder.GetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"));
								}
				set {
					App.Support.Recorder.SetEntity(App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "ActorIndicatorValue"), value);
				}
			}
			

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

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ValueDetailIdName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ActorIndicatorValueDetailID");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ActorIndicatorValueName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ActorIndicatorValue");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ActorIndicatorDetailName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("ActorIndicatorDetail");
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ActivityName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("Activity");
	}
}

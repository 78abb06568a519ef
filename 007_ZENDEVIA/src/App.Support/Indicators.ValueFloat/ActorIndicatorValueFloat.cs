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
	
			protected ActorIndicatorValueFloat(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition od, f3417f2ded9894962a12aac13c185ed56.SessionContext apartment, object pkValue) : 
					base(od, apartment, pkValue)
			{
			}
	
			protected ActorIndicatorValueFloat(SerializationInfo info, StreamingContext context) : 
					base(info, context)
			{
			}
	
			protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateInstance(f69a757fa6def47b0960a94fe85b5a9b6.ObjectDefinition definition, f3417f2ded9894962a12aac13c185ed56.SessionContext session, object key) {
				return new ActorIndicatorValueFloat(definition, session, key);
			}

			protected override f75594aff66b441f88ca3cc4349bbcfd4.DataRecord CreateCopy()
			{
				return new ActorIndicatorValueFloat(App.Support.Wrapper.GetDataName(this));
			}

			public  fc069a744b09040e3ab6a317ba1bc2ab6.DecimalField Value
			{
				get {
													return (fc069a744b09040e3ab6a317ba1bc2ab6.DecimalField)App.Support.Registry.GetField(App.Support.Dispatcher.GetFields(this), "Value");}
			}

			protected override void InitializeDefaults() {
			
				base.InitializeDefaults();

									App.Support.Throttler.SetValue(App.Support.Joiner.GetValue(this), new decimal());
			}

			public override f5ddd43e2d9744a77bcafe85420e8c9e8.VisitResult ValidateForSave(fab02d2d3bb0845caa456774cad192006.Visitor visitor) {
				
				f5ddd43e2d9744a77bcafe85420e8c9e8.VisitResult result = base.ValidateForSave(visitor);
				if (visitor is fab4f666937a54a9ba21b69c06491132e.SettingEntity) {
					App.Support.Unwrapper.AddField(result, ValueName);
				}

								return result;
			}
			
			/// <summary>
			/// Производит проверку на корректность данных согласно правилам бизнес-логики
			/// </summary>
			/// <returns></returns>
			protected override f4ef27940afe945ddaa00254913a03e3a.LinkResult ValidateForEdit(fab4f666937a54a9ba21b69c06491132e.SettingEntity setting) {
				f4ef27940afe945ddaa00254913a03e3a.LinkResult result = base.ValidateForEdit(setting);

				if (App.Support.Tokenizer.IsEmpty(App.Support.Joiner.GetValue(this))) {
					App.Support.Cursor.AddError(result, this, ValueName, "Обязательное поле");
				}
												
				return result;
			}
			

			public static readonly f4d9081a133b3425887f0c0101493c0ac.FieldKey ValueName = 
				new f4d9081a133b3425887f0c0101493c0ac.FieldKey("Value");
	}
}

/*
 * Defines the entity for records of the 'ZENDEVIA.ACTOR_INDICATOR_DETAIL' view, using the same
 * pattern as ActorIndicator. Each property looks its field up by name on every access. Two
 * reference properties link a detail row to an ActorIndicator and to an ActivityEntity, reading
 * through Finder.GetValue and writing through Recorder.SetValue.
 */
namespace ActorIndicatorDetailModels
{
	using System;
	using System.Data;
using System.Runtime.Serialization;
using VCLib.Common; 
using VCLib.Expressions;

using App.Support;
using ActorIndicators;
using Activities;
using DataModel;

	/// <summary>
	/// Represents a record of the 'ZENDEVIA.ACTOR_INDICATOR_DETAIL' view.
	/// </summary>
	[Serializable]
	public class ActorIndicatorDetail : DataEntity
	{
		public ActorIndicatorDetail() : base("ZENDEVIA.ACTOR_INDICATOR_DETAIL") {}
		#region protected ActorIndicatorDetail(...) constructors
		
		protected ActorIndicatorDetail(string DataName) : base(DataName) {}
		protected ActorIndicatorDetail(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {} 
		protected ActorIndicatorDetail(SerializationInfo info, StreamingContext context) : base(info, context) {}

		#endregion
		
    	#region protected override DataRecord CreateInstance...
        
    	protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object byPk)
    	{
		    return new ActorIndicatorDetail(od, apartment, byPk);
	    }
	    
	    protected override DataRecord CreateCopy()
    	{
		    // Copies keep this record's data name rather than the default view name.
		    return new ActorIndicatorDetail(Wrapper.GetDataName(this));
	    }
        
        #endregion

        #region Properties

		public IdField ActorIndicatorDetailId
		{
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "ActorIndicatorDetailID"); }
		}

		/// <summary>
		/// The property is named Indicator, but its field is named "ActorIndicator", which matches
		/// IndicatorProperty.
		/// </summary>
		public ActorIndicator Indicator
		{
			get { return (ActorIndicator)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "ActorIndicator")); }
			set { Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "ActorIndicator"), value); }
		}

		/// <summary>
		/// Reads resolve the "Activity" field to an ActivityEntity, and writes pass the new record
		/// to Recorder.SetValue on the same field.
		/// </summary>
		public ActivityEntity Activity
		{
			get { return (ActivityEntity)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Activity")); }
			set { Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Activity"), value); }
		}

        #endregion
                				
        #region Columns		
        
        		
		//[ Columns ]
		public static readonly FieldKey ActorIndicatorDetailIdProperty = new FieldKey("ActorIndicatorDetailID");		
		/// <summary>
		/// The key string is "ActorIndicator", not "Indicator", because it must match the Indicator
		/// getter and setter; change them together.
		/// </summary>
		public static readonly FieldKey IndicatorProperty = new FieldKey("ActorIndicator");		
		public static readonly FieldKey ActivityProperty = new FieldKey("Activity");

        #endregion
	}
}

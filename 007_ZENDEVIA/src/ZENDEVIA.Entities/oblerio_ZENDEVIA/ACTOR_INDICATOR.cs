/*
 * Defines the entity for records of the 'ZENDEVIA.ACTOR_INDICATOR' view, built on DataEntity. Each
 * property looks its field up by name on every access, through Dispatcher.GetFields and
 * Registry.GetField. Plain fields are cast to their value types. ActorRegistry and Unit instead
 * read a related record through Finder.GetValue and write one through Recorder.SetValue. The
 * static FieldKey columns repeat the same name strings as the getters, so renaming a field means
 * changing both places.
 */
namespace ActorIndicators
{
	using System;
	using System.Data;
using System.Runtime.Serialization;
using VCLib.Common; 
using VCLib.Expressions;

using App.Support;
using ActorRegistryModel;
using DataModel;
using Units;

	/// <summary>
	/// Represents a record of the 'ZENDEVIA.ACTOR_INDICATOR' view.
	/// </summary>
	[Serializable]
	public class ActorIndicator : DataEntity
	{
		/// <summary>
		/// The public constructor fixes the view name, and the protected ones hand their arguments
		/// unchanged to DataEntity.
		/// </summary>
		public ActorIndicator() : base("ZENDEVIA.ACTOR_INDICATOR") {}
		#region protected ActorIndicator(...) constructors
		
		protected ActorIndicator(string DataName) : base(DataName) {}
		protected ActorIndicator(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue) {} 
		protected ActorIndicator(SerializationInfo info, StreamingContext context) : base(info, context) {}

		#endregion
		
    	#region protected override DataRecord CreateInstance...
        
    	/// <summary>
    	/// Lets the base class build a record of this exact type from a definition, session and
    	/// primary key value, all of which are forwarded as given.
    	/// </summary>
    	protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object byPk)
    	{
		    return new ActorIndicator(od, apartment, byPk);
	    }
	    
	    protected override DataRecord CreateCopy()
    	{
		    // The copy is built from the data name Wrapper.GetDataName reports for this record,
		    // not from the default view name that the parameterless constructor would use.
		    return new ActorIndicator(Wrapper.GetDataName(this));
	    }
        
        #endregion

        #region Properties

		/// <summary>
		/// This property is read-only. Its field is found under "ActorIndicatorID" with a capital
		/// D, the same string as ActorIndicatorIdProperty.
		/// </summary>
		public IdField ActorIndicatorId
		{
			get { return (IdField)Registry.GetField(Dispatcher.GetFields(this), "ActorIndicatorID"); }
		}

		public PropertyValue Name
		{
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Name"); }
		}

		public PropertyValue ApplyCondition
		{
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "ApplyCondition"); }
		}

		public PropertyValue Formula
		{
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Formula"); }
		}

		public BooleanValue TimeFactor
		{
			get { return (BooleanValue)Registry.GetField(Dispatcher.GetFields(this), "TimeFactor"); }
		}

		public DateTimeValue DateBegin
		{
			get { return (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "DateBegin"); }
		}

		public DateTimeValue DateEnd
		{
			get { return (DateTimeValue)Registry.GetField(Dispatcher.GetFields(this), "DateEnd"); }
		}

		public PropertyValue Descr
		{
			get { return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "Descr"); }
		}

		/// <summary>
		/// Unlike the plain fields, this value is resolved to an ActorRegistry2 record by
		/// Finder.GetValue, and the setter passes the new record to Recorder.SetValue for the same
		/// field.
		/// </summary>
		public ActorRegistry2 ActorRegistry
		{
			get { return (ActorRegistry2)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "ActorRegistry")); }
			set { Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "ActorRegistry"), value); }
		}

		public UnitRecord Unit
		{
			get { return (UnitRecord)Finder.GetValue(Registry.GetField(Dispatcher.GetFields(this), "Unit")); }
			set { Recorder.SetValue(Registry.GetField(Dispatcher.GetFields(this), "Unit"), value); }
		}

		/// <summary>
		/// Returns the collection field itself, cast to AttachmentCollection. There is no setter,
		/// so callers work with the returned collection.
		/// </summary>
		public AttachmentCollection ActorIndicatorDetails
		{
			get { return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "ActorIndicatorDetails"); }
		}

        #endregion

		protected override void InitializeDefaults()
		{
			base.InitializeDefaults();
			// The base defaults run first, so this true value is the last one applied to the state
			// Broker.GetState returns for the record.
			Adapter.SetEnabled(Broker.GetState(this), true);
		}
                				
        #region Columns		
        
        		
		//[ Columns ]
		public static readonly FieldKey ActorIndicatorIdProperty = new FieldKey("ActorIndicatorID");		
		public static readonly FieldKey NameProperty = new FieldKey("Name");		
		public static readonly FieldKey ApplyConditionProperty = new FieldKey("ApplyCondition");		
		public static readonly FieldKey FormulaProperty = new FieldKey("Formula");		
		public static readonly FieldKey TimeFactorProperty = new FieldKey("TimeFactor");		
		public static readonly FieldKey DateBeginProperty = new FieldKey("DateBegin");		
		public static readonly FieldKey DateEndProperty = new FieldKey("DateEnd");		
		public static readonly FieldKey DescrProperty = new FieldKey("Descr");		
		public static readonly FieldKey ActorRegistryProperty = new FieldKey("ActorRegistry");		
		public static readonly FieldKey UnitProperty = new FieldKey("Unit");		
		/// <summary>
		/// Every key string here must match the name used in the matching getter, or the two will
		/// refer to different fields.
		/// </summary>
		public static readonly FieldKey ActorIndicatorDetailsProperty = new FieldKey("ActorIndicatorDetails");

        #endregion
	}
}

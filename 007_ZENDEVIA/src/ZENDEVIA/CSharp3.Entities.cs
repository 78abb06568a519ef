/*
 * Defines the serializable entity for ZENDEVIA.ACTOR_REGISTRY: a set of actors with begin and end
 * dates, an inclusion rule, four requirement flags, references to another registry, an owner and a
 * territory, and three attachment collections. Each getter fetches the object's property
 * collection through Dispatcher, picks one property by its string name through Registry, and casts
 * it. Reference getters and setters also pass through Finder and Recorder. InitializeDefaults
 * clears the four flags on new records, and the static FieldKey fields repeat the same property
 * names as key objects.
 */
#pragma warning disable 1591

namespace ActorRegistryModel
{
	/// <summary>
	/// Сущность представляет собой некоторую совокупность лиц, для которой заданы критерии
	/// включения лиц в неё и исключения из неё.
	/// </summary>
	[System.Serializable()]
	public class ActorRegistry2 : DataModel.DataEntity
	{
		
		#region Constructors

		/// <summary>
		/// The public constructor binds the fixed data name; the protected ones serve copying,
		/// keyed loading and deserialization.
		/// </summary>
		public ActorRegistry2() : base("ZENDEVIA.ACTOR_REGISTRY")
		{
		}
		
		protected ActorRegistry2(string DataName) : base(DataName)
		{
		}
		
		protected ActorRegistry2(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		protected ActorRegistry2(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		protected override DataRecord CreateInstance(
					ObjectDefinition definition, 
					SessionContext session, 
					object key)
		{
			return new ActorRegistry2(definition, session, key);
		}
		
		protected override DataRecord CreateCopy()
		{
			// The copy is created under this record's current data name, so a record loaded under
			// another data name keeps that name when copied.
			return new ActorRegistry2(App.Support.Wrapper.GetDataName(this));
		}
		
		#endregion

		#region Getters and Setters

		/// <summary>
		/// Each getter looks its property up by a literal string on every call and then casts it,
		/// so a property stored under that name with another type makes the cast throw
		/// InvalidCastException, while a null result passes through as null.
		/// </summary>
		[global::System.Runtime.CompilerServices.SpecialName]
		public IdField ActorRegistryId()
		{
			// The literal ActorRegistryID differs in case from the method name; it is the same
			// string as ActorRegistryIdKey.
			return (IdField) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ActorRegistryID");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public PropertyValue Name()
		{
			return (PropertyValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "Name");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public DateTimeValue DateBegin()
		{
			return (DateTimeValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "DateBegin");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public DateTimeValue DateEnd()
		{
			return (DateTimeValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "DateEnd");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public PropertyValue InclusionRule()
		{
			return (PropertyValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "InclusionRule");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public BooleanValue ActorApplicationRequired()
		{
			return (BooleanValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ActorApplicationRequired");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public BooleanValue InclusionReasonRequired()
		{
			return (BooleanValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "InclusionReasonRequired");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public BooleanValue ExclusionReasonRequired()
		{
			return (BooleanValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ExclusionReasonRequired");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public BooleanValue FacilityRequired()
		{
			return (BooleanValue) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "FacilityRequired");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public ActorRegistry2 Registry()
		{
			// Reference properties are not returned raw: Finder.GetReference turns the stored
			// property into the referenced object, here another ActorRegistry2, so one registry
			// can point to another.
			return (ActorRegistry2) App.Support.Finder.GetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ActorRegistry"));
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetRegistry(ActorRegistry2 value)
		{
			// The setter hands the property and the new object to Recorder.SetReference instead of
			// assigning it, so the value is written through the same property object that
			// Registry() reads.
			App.Support.Recorder.SetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ActorRegistry"), value);
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public ActorValue Owner()
		{
			// Stored under ActorOwner, not Owner; OwnerKey uses the same stored name.
			return (ActorValue) App.Support.Finder.GetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ActorOwner"));
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetOwner(ActorValue value)
		{
			App.Support.Recorder.SetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ActorOwner"), value);
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public Medcare.Territory.Territory2 Territory()
		{
			return (Medcare.Territory.Territory2) App.Support.Finder.GetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "Territory"));
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		public void SetTerritory(Medcare.Territory.Territory2 value)
		{
			App.Support.Recorder.SetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "Territory"), value);
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection InclusionReasons()
		{
			// Attachment collections are cast directly from the property, without Finder resolving
			// a reference.
			return (AttachmentCollection) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "InclusionReasons");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection ExclusionReasons()
		{
			return (AttachmentCollection) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "ExclusionReasons");
		}
		[global::System.Runtime.CompilerServices.SpecialName]
		public AttachmentCollection RegistryRequirements()
		{
			return (AttachmentCollection) App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this), "RegistryRequirements");
		}

		#endregion
		
		/// <summary>
		/// Calls the base defaults first and then sets the four requirement flags to false, so any
		/// value the base gives these flags is overwritten and a new registry starts without
		/// requiring an application, inclusion or exclusion reasons, or a facility.
		/// </summary>
		protected override void InitializeDefaults()
		{
		            base.InitializeDefaults();
		            // Elector supplies each flag's value holder and Adapter writes false into it.
		            App.Support.Adapter.SetValue(App.Support.Elector.GetActorApplicationRequired(this), false);
			App.Support.Adapter.SetValue(App.Support.Elector.GetInclusionReasonRequired(this), false);
			App.Support.Adapter.SetValue(App.Support.Elector.GetExclusionReasonRequired(this), false);
			App.Support.Adapter.SetValue(App.Support.Elector.GetFacilityRequired(this), false);
			}
		
		#region Property Definitions
		
		/// <summary>
		/// Each key repeats the literal name used by the matching getter; the getters do not read
		/// these keys, so renaming a property means changing both places.
		/// </summary>
		public static readonly FieldKey ActorRegistryIdKey = new FieldKey("ActorRegistryID");
		public static readonly FieldKey NameKey = new FieldKey("Name");
		public static readonly FieldKey DateBeginKey = new FieldKey("DateBegin");
		public static readonly FieldKey DateEndKey = new FieldKey("DateEnd");
		public static readonly FieldKey InclusionRuleKey = new FieldKey("InclusionRule");
		public static readonly FieldKey ActorApplicationRequiredKey = new FieldKey("ActorApplicationRequired");
		public static readonly FieldKey InclusionReasonRequiredKey = new FieldKey("InclusionReasonRequired");
		public static readonly FieldKey ExclusionReasonRequiredKey = new FieldKey("ExclusionReasonRequired");
		public static readonly FieldKey FacilityRequiredKey = new FieldKey("FacilityRequired");
		/// <summary>
		/// RegistryKey and OwnerKey use the stored names ActorRegistry and ActorOwner, not the
		/// member names Registry and Owner.
		/// </summary>
		public static readonly FieldKey RegistryKey = new FieldKey("ActorRegistry");
		public static readonly FieldKey OwnerKey = new FieldKey("ActorOwner");
		public static readonly FieldKey TerritoryKey = new FieldKey("Territory");
		public static readonly FieldKey InclusionReasonsKey = new FieldKey("InclusionReasons");
		public static readonly FieldKey ExclusionReasonsKey = new FieldKey("ExclusionReasons");
		public static readonly FieldKey RegistryRequirementsKey = new FieldKey("RegistryRequirements");
		
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Declares the serializable record class bound to ZENDEVIA.ACTOR_MO_REGISTRY_RECORD, derived from
 * ActorRegistryRecord and adding no fields of its own. Its constructors forward to the base, and
 * the factory overrides make the framework produce instances of this type.
 */
#pragma warning disable 1591

namespace ActorMoRegistryModel
{
	[System.Serializable()]
	public class ActorMoRegistryRecord : ActorRegistry.Records.ActorRegistryRecord
	{
		
		#region Constructors

		public ActorMoRegistryRecord() : base("ZENDEVIA.ACTOR_MO_REGISTRY_RECORD")
		{
		}
		
		protected ActorMoRegistryRecord(string DataName) : base(DataName)
		{
		}
		
		protected ActorMoRegistryRecord(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		protected ActorMoRegistryRecord(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		protected override DataRecord CreateInstance(
					ObjectDefinition definition, 
					SessionContext session, 
					object key)
		{
			// Builds this subclass from the definition, session and key the framework supplies, so
			// the base never creates a plain ActorRegistryRecord here.
			return new ActorMoRegistryRecord(definition, session, key);
		}
		
		protected override DataRecord CreateCopy()
		{
			// A copy keeps this record's current data name, not the default one.
			return new ActorMoRegistryRecord(App.Support.Wrapper.GetDataName(this));
		}
		
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Declares the serializable entity class bound to the data name
 * ZENDEVIA.ACTOR_REGISTRY_APPLICATION and built on ActorMovableDocument, with warning 1591 for
 * missing XML docs switched off around it. Its constructors only forward to the base, and the two
 * factory overrides make the base framework create new and copied records of this exact type.
 */
#pragma warning disable 1591

namespace ActorRegistryApplicationModel
{
	/// <summary>
	/// Заявление на включение лица в состояние или на исключение лица из состояния
	/// </summary>
	[System.Serializable()]
	public class ActorRegistryApplication : ActorDocuments.ActorMovableDocument
	{
		
		#region Constructors

		public ActorRegistryApplication() : base("ZENDEVIA.ACTOR_REGISTRY_APPLICATION")
		{
		}
		
		protected ActorRegistryApplication(string DataName) : base(DataName)
		{
		}
		
		protected ActorRegistryApplication(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
		{
		}
		
		protected ActorRegistryApplication(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		
		protected override DataRecord CreateInstance(
					ObjectDefinition definition, 
					SessionContext session, 
					object key)
		{
			return new ActorRegistryApplication(definition, session, key);
		}
		
		protected override DataRecord CreateCopy()
		{
			// A copy starts from this record's own data name, not from the fixed default name.
			return new ActorRegistryApplication(App.Support.Wrapper.GetDataName(this));
		}
		
		#endregion
	}
}
#pragma warning restore 1591

/*
 * Defines the ZENDEVIA.ACTOR_REGISTRY_REJECTION entity as a subclass of ActorDocumentBase2 that
 * adds no properties of its own. It supplies only its data name and the factory overrides, so the
 * base class creates and copies it as this type. ActorRegistryRecord reaches it through its
 * ActorRegistryRejection reference.
 */
using System.Runtime.Serialization;

namespace ActorRegistry.Rejections
{
    [System.Serializable] public class ActorRegistryRejection : Medcare.ActorDocumentBase.ActorDocumentBase2
    {
        public ActorRegistryRejection() : base("ZENDEVIA.ACTOR_REGISTRY_REJECTION") {}
        // ALTERNATE CTORS:
        protected ActorRegistryRejection(string DataName) : base(DataName) {}
        protected ActorRegistryRejection(Definitions.ObjectDefinition od, Sessions.SessionContext apartment,
            object pkValue) : base(od, apartment, pkValue) {}
        protected ActorRegistryRejection(SerializationInfo info, StreamingContext context) : base(info, context) {}
        // FACTORY METHODS:
        protected override DataRecords.DataRecord CreateInstance(Definitions.ObjectDefinition od, Sessions.SessionContext apartment, object pkValue)
        {
            return new ActorRegistryRejection(od, apartment, pkValue);
        }
        protected override DataRecords.DataRecord
            CreateCopy()
        {
            // The copy is built from App.Support.Wrapper.Wrap's result through the matching
            // single-argument constructor.
            return new ActorRegistryRejection(App.Support.Wrapper.Wrap(this));
        }
    }
}

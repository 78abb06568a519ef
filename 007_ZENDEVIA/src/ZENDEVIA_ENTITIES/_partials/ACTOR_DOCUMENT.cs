/*
 * Defines the entity stored under the data name ZENDEVIA.ACTOR_DOCUMENT. It adds one reference
 * field, ActorDocumentType, to the fields it inherits from ActorDocumentBase2. Every constructor
 * and factory method only forwards to the base type.
 */
namespace Medcare.ActorDocument
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using Medcare.ActorDocumentBase;
    using Records;

    /// <summary>
    /// ACTOR_DOCUMENT entity.<br />
    /// </summary>
    [Serializable]
    public class ActorDocument2 : ActorDocumentBase2
    {
        #region Definition of field names
        /// <summary>
        /// The property below finds its field by the literal "ActorDocumentType" and does not use
        /// this key, so if one string is renamed the other must be renamed with it.
        /// </summary>
        public static readonly FieldKey ActorDocumentTypeKey = new FieldKey("ActorDocumentType");
        #endregion

        /// <summary>
        /// Hands its own data name to the base's protected string constructor, so the base's
        /// default name never applies to this type.
        /// </summary>
        public ActorDocument2() : base("ZENDEVIA.ACTOR_DOCUMENT")
        {
        }

        protected ActorDocument2(string DataName) : base(DataName)
        {
        }

        protected ActorDocument2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected ActorDocument2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            return new ActorDocument2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            return new ActorDocument2(Wrapper.GetDataName(this));
        }

        #region Navigator properties
        public ActorDocumentTypeValue ActorDocumentType { get => (ActorDocumentTypeValue)Finder.Resolve(Registry.GetField(Dispatcher.GetFieldSet(this), "ActorDocumentType")); set => Recorder.Assign(Registry.GetField(Dispatcher.GetFieldSet(this), "ActorDocumentType"), value); }
		#endregion
    }
}

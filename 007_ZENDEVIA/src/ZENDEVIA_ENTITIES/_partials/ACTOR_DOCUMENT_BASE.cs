/*
 * Defines the entity stored under the data name ZENDEVIA.ACTOR_DOCUMENT_BASE: a Document with
 * begin and end dates and an actor reference. ActorDocument2 extends it and supplies its own data
 * name. On every access, each property looks its field up by name in this record's field set.
 */
namespace Medcare.ActorDocumentBase
{
    using System;
    using System.Runtime.Serialization;
    using Actors;
    using App.Support;
    using Documents;
    using Records;

    /// <summary>
    /// ACTOR_DOCUMENT_BASE entity.<br />
    /// </summary>
    [Serializable]
    public class ActorDocumentBase2 : Document
    {
        #region Definition of field names
        public static readonly FieldKey DateBeginKey = new FieldKey("DateBegin");
        public static readonly FieldKey DateEndKey = new FieldKey("DateEnd");
        public static readonly FieldKey ActorKey = new FieldKey("Actor");
        #endregion

        public ActorDocumentBase2() : base("ZENDEVIA.ACTOR_DOCUMENT_BASE")
        {
        }

        protected ActorDocumentBase2(string DataName) : base(DataName)
        {
        }

        protected ActorDocumentBase2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected ActorDocumentBase2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            // Builds a record of this exact type from the framework's definition, session and key
            // value; ActorDocument2 overrides this method to create itself instead.
            return new ActorDocumentBase2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            return new ActorDocumentBase2(Wrapper.GetDataName(this));
        }

        #region Navigator properties
        /// <summary>
        /// Casting through object makes the compiler accept a conversion it cannot check, so a
        /// field of another type throws InvalidCastException here. Unlike Actor, both date
        /// properties are read-only and do not go through Finder.Resolve.
        /// </summary>
        public DateTimeValue DateBegin { get => (DateTimeValue)(object)Registry.GetField(Dispatcher.GetFieldSet(this), "DateBegin"); }
        public DateTimeValue DateEnd { get => (DateTimeValue)(object)Registry.GetField(Dispatcher.GetFieldSet(this), "DateEnd"); }
        public ActorValue Actor { get => (ActorValue)Finder.Resolve(Registry.GetField(Dispatcher.GetFieldSet(this), "Actor")); set => Recorder.Assign(Registry.GetField(Dispatcher.GetFieldSet(this), "Actor"), value); }
		#endregion
    }
}

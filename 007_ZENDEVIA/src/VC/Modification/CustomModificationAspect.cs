/*
 * Defines the ZENDEVIA.ACTOR_CODE record, a code entity holding one reference to an
 * ActorDocument2. The reference is read through Finder.GetReference and written through
 * Recorder.SetReference on the field named ActorDocument. Its context-action hook only settles the
 * target before deferring to the base class.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using Medcare.ActorDocument;

namespace ActorCodeData {
  [Serializable()]
  public class ActorCodeEntity : CodeEntityBase {
    public static readonly FieldKey ActorDocumentKey = new FieldKey("ActorDocument");

    /// <summary>
    /// The parameterless constructor fixes the data name, and the protected ones serve CreateCopy,
    /// CreateInstance and deserialization.
    /// </summary>
    public ActorCodeEntity()
      : base("ZENDEVIA.ACTOR_CODE") {
    }

    protected ActorCodeEntity(string DataName)
      : base(DataName) { }

    protected ActorCodeEntity(ObjectDefinition od, SessionContext apartment, object pkValue)
      : base(od, apartment, pkValue) { }

    protected ActorCodeEntity(SerializationInfo info, StreamingContext context)
      : base(info, context) { }

    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
      return new ActorCodeEntity(od, apartment, pkValue);
    }
    protected override DataRecord CreateCopy() {
      return new ActorCodeEntity(Wrapper.GetDataName(this));
    }
    public ActorDocument2 GetActorDocument() {
      return (ActorDocument2)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "ActorDocument"));
    }
    public void SetActorDocument(ActorDocument2 value) {
      Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "ActorDocument"), value);
    }
    public override void AddContextActions(ContextActionList actions,
                                           DataRecord target,
                                           string category,
                                           ContextParameters parameters) {
      // When no target is given, the actions are built for this record itself, so the base call
      // gets a non-null record.
      DataRecord record = target ?? this;
      base.AddContextActions(actions, record, category, parameters);
    }
  }
}

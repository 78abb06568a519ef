/*
 * Maps one record of the ORG.ACTOR_CONTACT data set onto an EntityBase subclass: a contact value
 * with begin and end dates, tied to an actor and a contact type. The constructors and the two
 * factory overrides let the base class create instances, either bound to a database, partition and
 * key or blank under the same data name. Scalar columns return their field object cast to a
 * wrapper type. The Actor and ActorContactType references are read and written through the field's
 * Value.
 */
namespace ActorContacts
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ActorContact : EntityBases.EntityBase
    {
        public ActorContact() : base("ORG.ACTOR_CONTACT")
        {
        }

        protected ActorContact(string DataName) : base(DataName)
        {
        }

        protected ActorContact(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ActorContact(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityBase CreateInstance(Database database, Partition partition, object key)
        {
            return new ActorContact(database, partition, key);
        }

        protected override EntityBase CreateCopy()
        {
            return new ActorContact(this.DataName);
        }

        public ActorRelationIdType ActorContactId()
        {
            return (ActorRelationIdType)this.Fields["ActorContactID"];
        }

        /// <summary>
        /// This returns the NameValue field object itself, not its contents, so callers read the
        /// contact text through that wrapper.
        /// </summary>
        public NameValue Value()
        {
            return (NameValue)this.Fields["Value"];
        }

        public DateValue DateBegin()
        {
            return (DateValue)this.Fields["DateBegin"];
        }

        public DateValue DateEnd()
        {
            return (DateValue)this.Fields["DateEnd"];
        }

        public Actors.Actor Actor()
        {
            return (Actors.Actor) this.Fields["Actor"].Value;
        }

        public void SetActor(Actors.Actor value)
        {
            this.Fields["Actor"].Value = value;
        }

        /// <summary>
        /// If the stored Value is not an ActorContactType, this cast throws an InvalidCastException
        /// at the call site.
        /// </summary>
        public ActorContactTypes.ActorContactType ActorContactType()
        {
            return (ActorContactTypes.ActorContactType) this.Fields["ActorContactType"].Value;
        }

        public void SetActorContactType(ActorContactTypes.ActorContactType value)
        {
            this.Fields["ActorContactType"].Value = value;
        }

        /// <summary>
        /// Each descriptor names the same column that an accessor above looks up by string, so the
        /// two must stay in step.
        /// </summary>
        public static readonly ColumnDescriptor ActorContactIdColumn = new ColumnDescriptor("ActorContactID");
        public static readonly ColumnDescriptor ValueColumn = new ColumnDescriptor("Value");
        public static readonly ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public static readonly ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
        public static readonly ColumnDescriptor ActorContactTypeColumn = new ColumnDescriptor("ActorContactType");
    }
}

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
            return new ActorContact(Shared.InstanceHolderThree.GetDataName(this));
        }

        public ActorRelationIdType ActorContactId()
        {
            return (ActorRelationIdType)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorContactID");
        }

        public NameValue Value()
        {
            return (NameValue)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Value");
        }

        public DateValue DateBegin()
        {
            return (DateValue)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateBegin");
        }

        public DateValue DateEnd()
        {
            return (DateValue)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateEnd");
        }

        public Actors.Actor Actor()
        {
            return (Actors.Actor) Shared.InstanceHolderSix.GetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Actor"));
        }

        public void SetActor(Actors.Actor value)
        {
            Shared.InstanceHolderTwo.SetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Actor"), value);
        }

        public ActorContactTypes.ActorContactType ActorContactType()
        {
            return (ActorContactTypes.ActorContactType) Shared.InstanceHolderSix.GetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorContactType"));
        }

        public void SetActorContactType(ActorContactTypes.ActorContactType value)
        {
            Shared.InstanceHolderTwo.SetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorContactType"), value);
        }

        public static readonly ColumnDescriptor ActorContactIdColumn = new ColumnDescriptor("ActorContactID");
        public static readonly ColumnDescriptor ValueColumn = new ColumnDescriptor("Value");
        public static readonly ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public static readonly ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
        public static readonly ColumnDescriptor ActorContactTypeColumn = new ColumnDescriptor("ActorContactType");
    }
}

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

        protected ActorContact(Databases.Database od, Partitions.Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ActorContact(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityModel.EntityBase CreateWith(Databases.Database database, Partitions.Partition partition, object key)
        {
            return new ActorContact(database, partition, key);
        }

        protected override EntityModel.EntityBase CreateCopy()
        {
            return new ActorContact(Shared.InstanceHolderThree.GetDataName(this));
        }

        public ActorRelations.ActorRelationIdType ActorContactId()
        {
            return (ActorRelations.ActorRelationIdType)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorContactID");
        }

        public NameValues.NameValue Value()
        {
            return (NameValues.NameValue)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Value");
        }

        public DateValues.DateValue DateBegin()
        {
            return (DateValues.DateValue)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateBegin");
        }

        public DateValues.DateValue DateEnd()
        {
            return (DateValues.DateValue)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateEnd");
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

        public static readonly Columns.ColumnDescriptor ActorContactIdColumn = new Columns.ColumnDescriptor("ActorContactID");
        public static readonly Columns.ColumnDescriptor ValueColumn = new Columns.ColumnDescriptor("Value");
        public static readonly Columns.ColumnDescriptor DateBeginColumn = new Columns.ColumnDescriptor("DateBegin");
        public static readonly Columns.ColumnDescriptor DateEndColumn = new Columns.ColumnDescriptor("DateEnd");
        public static readonly Columns.ColumnDescriptor ActorColumn = new Columns.ColumnDescriptor("Actor");
        public static readonly Columns.ColumnDescriptor ActorContactTypeColumn = new Columns.ColumnDescriptor("ActorContactType");
    }
}

namespace ActorNames
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ActorName : EntityBases.EntityBase
    {
        public ActorName() : base("ORG.ACTOR_NAME")
        {
        }

        protected ActorName(string DataName) : base(DataName)
        {
        }

        protected ActorName(Databases.Database od, Partitions.Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ActorName(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityModel.EntityBase CreateWith(Databases.Database database, Partitions.Partition partition, object key)
        {
            return new ActorName(database, partition, key);
        }

        protected override EntityModel.EntityBase CreateCopy()
        {
            return new ActorName(Shared.InstanceHolderThree.GetDataName(this));
        }

        public ActorRelations.ActorRelationIdType ActorNameId()
        {
            return (ActorRelations.ActorRelationIdType)(object) Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorNameID");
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

        public static readonly Columns.ColumnDescriptor ActorNameIdColumn = new Columns.ColumnDescriptor("ActorNameID");
        public static readonly Columns.ColumnDescriptor DateBeginColumn = new Columns.ColumnDescriptor("DateBegin");
        public static readonly Columns.ColumnDescriptor DateEndColumn = new Columns.ColumnDescriptor("DateEnd");
        public static readonly Columns.ColumnDescriptor ActorColumn = new Columns.ColumnDescriptor("Actor");
    }
}

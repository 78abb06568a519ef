namespace ActorCodes
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    public class ActorCode : EntityBases.EntityBase
    {
        public ActorCode() : base("ORG.ACTOR_CODE")
        {
        }

        protected ActorCode(string DataName) : base(DataName)
        {
        }

        protected ActorCode(Databases.Database od, Partitions.Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ActorCode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityModel.EntityBase CreateWith(Databases.Database database, Partitions.Partition partition, object key)
        {
            return new ActorCode(database, partition, key);
        }

        protected override EntityModel.EntityBase CreateCopy()
        {
            return new ActorCode(Shared.InstanceHolderThree.GetDataName(this));
        }

        public ActorRelations.ActorRelationIdType ActorCodeId()
        {
            return (ActorRelations.ActorRelationIdType)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorCodeID");
        }

        public DateValues.DateValue DateBegin()
        {
            return (DateValues.DateValue)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateBegin");
        }

        public DateValues.DateValue DateEnd()
        {
            return (DateValues.DateValue)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateEnd");
        }

        public NameValues.NameValue Code()
        {
            return (NameValues.NameValue)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Code");
        }

        public Actors.Actor Actor()
        {
            return (Actors.Actor) Shared.InstanceHolderSix.GetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Actor"));
        }

        public void SetActor(Actors.Actor value)
        {
            Shared.InstanceHolderTwo.SetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Actor"), value);
        }

        public ActorCodeTypes.ActorCodeType ActorCodeType()
        {
            return (ActorCodeTypes.ActorCodeType) Shared.InstanceHolderSix.GetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorCodeType"));
        }

        public void SetActorCodeType(ActorCodeTypes.ActorCodeType value)
        {
            Shared.InstanceHolderTwo.SetReference(Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorCodeType"), value);
        }

        public override void SetFieldValue(Serializers.SerializationWriter writer, EntityModel.EntityBase entity, string name, FieldValues.FieldValue value)
        {
        }

        public static readonly Columns.ColumnDescriptor ActorCodeIdColumn = new Columns.ColumnDescriptor("ActorCodeID");
        public static readonly Columns.ColumnDescriptor DateBeginColumn = new Columns.ColumnDescriptor("DateBegin");
        public static readonly Columns.ColumnDescriptor DateEndColumn = new Columns.ColumnDescriptor("DateEnd");
        public static readonly Columns.ColumnDescriptor CodeColumn = new Columns.ColumnDescriptor("Code");
        public static readonly Columns.ColumnDescriptor ActorColumn = new Columns.ColumnDescriptor("Actor");
        public static readonly Columns.ColumnDescriptor ActorCodeTypeColumn = new Columns.ColumnDescriptor("ActorCodeType");
    }
}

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

        protected ActorCode(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ActorCode(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityBase CreateInstance(Database database, Partition partition, object key)
        {
            return new ActorCode(database, partition, key);
        }

        protected override EntityBase CreateCopy()
        {
            return new ActorCode(Shared.InstanceHolderThree.GetDataName(this));
        }

        public ActorRelationIdType ActorCodeId()
        {
            return (ActorRelationIdType)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "ActorCodeID");
        }

        public DateValue DateBegin()
        {
            return (DateValue)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateBegin");
        }

        public DateValue DateEnd()
        {
            return (DateValue)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "DateEnd");
        }

        public NameValue Code()
        {
            return (NameValue)(object)Shared.SingletonHolder.GetField(Shared.InstanceHolderOne.GetFields(this), "Code");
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

        public override void SetFieldValue(SerializationWriter writer, EntityBase entity, string name, FieldValues.FieldValue value)
        {
        }

        public static readonly ColumnDescriptor ActorCodeIdColumn = new ColumnDescriptor("ActorCodeID");
        public static readonly ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public static readonly ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public static readonly ColumnDescriptor CodeColumn = new ColumnDescriptor("Code");
        public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
        public static readonly ColumnDescriptor ActorCodeTypeColumn = new ColumnDescriptor("ActorCodeType");
    }
}

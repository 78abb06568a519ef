/*
 * Maps one record of the ORG.ACTOR_CODE data set onto an EntityBase subclass: a code with begin
 * and end dates, tied to an actor and a code type. The public constructor names the data set. The
 * two factory overrides let the base class build new instances, either bound to a database,
 * partition and key, or blank under the same data name. Accessors look up the base Fields
 * collection by column name. ID, dates and code come back as the field object cast to its wrapper
 * type, while Actor and ActorCodeType go through the field's Value and have setters.
 */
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

        /// <summary>
        /// Only the data name is passed on, so no field of this instance reaches the new object
        /// through this call.
        /// </summary>
        protected override EntityBase CreateCopy()
        {
            return new ActorCode(this.DataName);
        }

        public ActorRelationIdType ActorCodeId()
        {
            return (ActorRelationIdType)this.Fields["ActorCodeID"];
        }

        public DateValue DateBegin()
        {
            return (DateValue)this.Fields["DateBegin"];
        }

        public DateValue DateEnd()
        {
            return (DateValue)this.Fields["DateEnd"];
        }

        public NameValue Code()
        {
            return (NameValue)this.Fields["Code"];
        }

        /// <summary>
        /// The cast applies to the field's Value rather than to the field itself, because this
        /// column holds a related Actor object instead of a typed value wrapper.
        /// </summary>
        public Actors.Actor Actor()
        {
            return (Actors.Actor) this.Fields["Actor"].Value;
        }

        public void SetActor(Actors.Actor value)
        {
            this.Fields["Actor"].Value = value;
        }

        public ActorCodeTypes.ActorCodeType ActorCodeType()
        {
            return (ActorCodeTypes.ActorCodeType) this.Fields["ActorCodeType"].Value;
        }

        public void SetActorCodeType(ActorCodeTypes.ActorCodeType value)
        {
            this.Fields["ActorCodeType"].Value = value;
        }

        public override void SetFieldValue(SerializationWriter writer, EntityBase entity, string name, FieldValues.FieldValue value)
        {
        }

        /// <summary>
        /// These descriptors repeat the string keys that the accessors use, so renaming a column
        /// means changing both places.
        /// </summary>
        public static readonly ColumnDescriptor ActorCodeIdColumn = new ColumnDescriptor("ActorCodeID");
        public static readonly ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public static readonly ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public static readonly ColumnDescriptor CodeColumn = new ColumnDescriptor("Code");
        public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
        public static readonly ColumnDescriptor ActorCodeTypeColumn = new ColumnDescriptor("ActorCodeType");
    }
}

/*
 * Maps one record of the ORG.ACTOR_NAME data set onto an EntityBase subclass that holds an ID,
 * begin and end dates, and a link to an actor. The base class uses the two factory overrides to
 * build bound or blank instances. Accessors cast entries of the base Fields collection, and only
 * the Actor reference has a setter.
 */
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

        protected ActorName(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected ActorName(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override EntityBase CreateInstance(Database database, Partition partition, object key)
        {
            return new ActorName(database, partition, key);
        }

        protected override EntityBase CreateCopy()
        {
            return new ActorName(this.DataName);
        }

        public ActorRelationIdType ActorNameId()
        {
            return (ActorRelationIdType)this.Fields["ActorNameID"];
        }

        public DateValue DateBegin()
        {
            return (DateValue)this.Fields["DateBegin"];
        }

        public DateValue DateEnd()
        {
            return (DateValue)this.Fields["DateEnd"];
        }

        /// <summary>
        /// This reads the field's Value, because the column holds an Actor object rather than a
        /// wrapper.
        /// </summary>
        public Actors.Actor Actor()
        {
            return (Actors.Actor) this.Fields["Actor"].Value;
        }

        public void SetActor(Actors.Actor value)
        {
            this.Fields["Actor"].Value = value;
        }

        /// <summary>
        /// The descriptor strings match the Fields keys that the accessors use.
        /// </summary>
        public static readonly ColumnDescriptor ActorNameIdColumn = new ColumnDescriptor("ActorNameID");
        public static readonly ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public static readonly ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public static readonly ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
    }
}

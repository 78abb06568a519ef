/*
 * Describes an actor record on the same string-keyed Fields model: an ID and a begin/end date pair
 * read as typed field objects, plus five EntityCollection fields for its codes, addresses,
 * contacts and relations in both directions. ActorAddress points back here through its Actor
 * property. The static ColumnDescriptor fields give each field name a reusable handle, and the
 * overrides let the base create loaded instances and copies.
 */
using System;
using System.Runtime.Serialization;
using Shared;
namespace Actors {
    [Serializable]
    public class Actor : EntityBases.EntityBase {
        /// <summary>
        /// Uses the data name "ORG.ACTOR" for plain construction; the protected overloads serve
        /// subclasses, database loading and deserialization as in ActorAddress.
        /// </summary>
        public Actor() 
                : base("ORG.ACTOR") {
        }
        protected Actor(string DataName) 
                : base(DataName) {
        }
        protected Actor(Database od0, Partition apartment0, object pkValue0) 
                : base(od0, apartment0, pkValue0) {
        }
        protected Actor(SerializationInfo info, StreamingContext context) 
                : base(info, context) {
        }
        protected override EntityBase CreateInstance(Database database, Partition partition, object primaryKey) {
            return new Actor(database, partition, primaryKey);
        }
        /// <summary>
        /// Passes only DataName, so within this code the new Actor starts without this one's field
        /// values or collections.
        /// </summary>
        protected override EntityBase CreateCopy() {
            return new Actor(this.DataName);
        }
        public ActorRelationIdType ActorIDEval {
            get {
                return (ActorRelationIdType)this.Fields["ActorID"];
            }
        }
        public DateValue DateBeginEval {
            get {
                return (DateValue)this.Fields["DateBegin"];
            }
        }
        public DateValue DateEndEval {
            get {
                return (DateValue)this.Fields["DateEnd"];
            }
        }
        /// <summary>
        /// All five collection properties cast the Fields entry directly, without reading Value as
        /// ActorAddress.Actor does; an entry that is not an EntityCollection throws
        /// InvalidCastException.
        /// </summary>
        public EntityCollection ActorCodes {
            get {
                return (EntityCollection)this.Fields["ActorCodes"];
            }
        }
        public EntityCollection ActorAddresses {
            get {
                return (EntityCollection)this.Fields["ActorAddresses"];
            }
        }
        public EntityCollection ActorContacts {
            get {
                return (EntityCollection)this.Fields["ActorContacts"];
            }
        }
        /// <summary>
        /// Child and parent relations are held as two separate collections, one for each direction.
        /// </summary>
        public EntityCollection ChildActorRelations {
            get {
                return (EntityCollection)this.Fields["ChildActorRelations"];
            }
        }
        public EntityCollection ParentActorRelations {
            get {
                return (EntityCollection)this.Fields["ParentActorRelations"];
            }
        }
        /// <summary>
        /// Each of the eight descriptors, the collection ones included, matches a Fields key read
        /// by a property above.
        /// </summary>
        public readonly static ColumnDescriptor ActorIDColumn = new ColumnDescriptor("ActorID");
        public readonly static ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public readonly static ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public readonly static ColumnDescriptor ActorCodesColumn = new ColumnDescriptor("ActorCodes");
        public readonly static ColumnDescriptor ActorAddressesColumn = new ColumnDescriptor("ActorAddresses");
        public readonly static ColumnDescriptor ActorContactsColumn = new ColumnDescriptor("ActorContacts");
        public readonly static ColumnDescriptor ChildActorRelationsColumn = new ColumnDescriptor("ChildActorRelations");
        public readonly static ColumnDescriptor ParentActorRelationsColumn = new ColumnDescriptor("ParentActorRelations");
    }
}

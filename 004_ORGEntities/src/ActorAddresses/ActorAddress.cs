/*
 * Maps an address record onto a base entity whose Fields are looked up by string name. Each Eval
 * property returns the raw field object cast to its value type, while Actor and ActorAddressType
 * read and write the field's Value, linking the address to its owner and its type. Static
 * ColumnDescriptor fields repeat the same names as handles for those columns. The two overrides
 * let the base create loaded instances and copies of this same class.
 */
using System;
using System.Runtime.Serialization;
using Shared;
namespace ActorAddresses {
    [Serializable]
    public class ActorAddress : EntityBases.EntityBase {
        /// <summary>
        /// The parameterless constructor fixes the data name to "ORG.ACTOR_ADDRESS", and derived
        /// classes use the protected string constructor to supply another.
        /// </summary>
        public ActorAddress() 
                : base("ORG.ACTOR_ADDRESS") {
        }
        protected ActorAddress(string DataName) 
                : base(DataName) {
        }
        /// <summary>
        /// CreateInstance uses this constructor to build an entity bound to a database, a partition
        /// and a primary key value.
        /// </summary>
        protected ActorAddress(Database od0, Partition apartment0, object pkValue0) 
                : base(od0, apartment0, pkValue0) {
        }
        /// <summary>
        /// Deserialization constructor that passes the serialized state straight to the base.
        /// </summary>
        protected ActorAddress(SerializationInfo info, StreamingContext context) 
                : base(info, context) {
        }
        protected override EntityBase CreateInstance(Database database, Partition partition, object primaryKey) {
            return new ActorAddress(database, partition, primaryKey);
        }
        /// <summary>
        /// The copy receives only this instance's DataName, so a derived type with another data
        /// name yields an ActorAddress carrying that name; no field values are copied here.
        /// </summary>
        protected override EntityBase CreateCopy() {
            return new ActorAddress(this.DataName);
        }
        /// <summary>
        /// Returns the Fields entry itself, not its Value, cast to ActorRelationIdType; an entry of
        /// another type throws InvalidCastException.
        /// </summary>
        public ActorRelationIdType ActorAddressIDEval {
            get {
                return (ActorRelationIdType)this.Fields["ActorAddressID"];
            }
        }
        public NameValue AddressTextEval {
            get {
                return (NameValue)this.Fields["AddressText"];
            }
        }
        public NameValue LandCadastreIdEval {
            get {
                return (NameValue)this.Fields["LandCadastreId"];
            }
        }
        public NameValue GeoPositionEval {
            get {
                return (NameValue)this.Fields["GeoPosition"];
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
        public ActorRelationIdType FiasIdEval {
            get {
                return (ActorRelationIdType)this.Fields["FiasId"];
            }
        }
        public NameValue CodeEval {
            get {
                return (NameValue)this.Fields["Code"];
            }
        }
        public NameValue PostIndexEval {
            get {
                return (NameValue)this.Fields["PostIndex"];
            }
        }
        /// <summary>
        /// Unlike the Eval properties, this unwraps the field's Value; a null Value reads back as
        /// null, and the setter assigns into that same field.
        /// </summary>
        public Actors.Actor Actor {
            get {
                return (Actors.Actor)this.Fields["Actor"].Value;
            }
            set {
                this.Fields["Actor"].Value = value;
            }
        }
        public ActorAddressType ActorAddressType {
            get {
                return (ActorAddressType)this.Fields["ActorAddressType"].Value;
            }
            set {
                this.Fields["ActorAddressType"].Value = value;
            }
        }
        /// <summary>
        /// Each descriptor name must equal the Fields key used by the matching property above, for
        /// example "AddressText" for AddressTextEval.
        /// </summary>
        public readonly static ColumnDescriptor ActorAddressIDColumn = new ColumnDescriptor("ActorAddressID");
        public readonly static ColumnDescriptor AddressTextColumn = new ColumnDescriptor("AddressText");
        public readonly static ColumnDescriptor LandCadastreIdColumn = new ColumnDescriptor("LandCadastreId");
        public readonly static ColumnDescriptor GeoPositionColumn = new ColumnDescriptor("GeoPosition");
        public readonly static ColumnDescriptor DateBeginColumn = new ColumnDescriptor("DateBegin");
        public readonly static ColumnDescriptor DateEndColumn = new ColumnDescriptor("DateEnd");
        public readonly static ColumnDescriptor FiasIdColumn = new ColumnDescriptor("FiasId");
        public readonly static ColumnDescriptor CodeColumn = new ColumnDescriptor("Code");
        public readonly static ColumnDescriptor PostIndexColumn = new ColumnDescriptor("PostIndex");
        public readonly static ColumnDescriptor ActorColumn = new ColumnDescriptor("Actor");
        public readonly static ColumnDescriptor ActorAddressTypeColumn = new ColumnDescriptor("ActorAddressType");
    }
}

using System;
using System.Runtime.Serialization;
using Shared;
using f10c9374d9609407cb2b835015c429927;
using f4a6726fac67f45d7aeebe00e73cc7d71;
using f657e4e2fa99b4b0e8b7b9d872920885f;
using f8360565156dc45148abf028e3a4cec33;
using f987eaa9b4803419b8586d83c4521d1fa;
using fa8a236b5b20341f3bd0a71d4e9bd3307;
namespace ActorAddresses {
    [Serializable]
    public class ActorAddress : EntityBases.EntityBase {
        public ActorAddress() 
                : base("ORG.ACTOR_ADDRESS") {
        }
        protected ActorAddress(string DataName) 
                : base(DataName) {
        }
        protected ActorAddress(Database od0, Partition apartment0, object pkValue0) 
                : base(od0, apartment0, pkValue0) {
        }
        protected ActorAddress(SerializationInfo info, StreamingContext context) 
                : base(info, context) {
        }
        protected override EntityBase CreateInstance(Database database, Partition partition, object primaryKey) {
            return new ActorAddress(database, partition, primaryKey);
        }
        protected override EntityBase CreateCopy() {
            return new ActorAddress(InstanceHolderThree.fc858d771939d407ea6df8080bfd1cdcd(this));
        }
        public ActorRelationIdType ActorAddressIDEval {
            get {
                return (ActorRelationIdType)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "ActorAddressID");
            }
        }
        public NameValue AddressTextEval {
            get {
                return (NameValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "AddressText");
            }
        }
        public NameValue LandCadastreIdEval {
            get {
                return (NameValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "LandCadastreId");
            }
        }
        public NameValue GeoPositionEval {
            get {
                return (NameValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "GeoPosition");
            }
        }
        public DateValue DateBeginEval {
            get {
                return (DateValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "DateBegin");
            }
        }
        public DateValue DateEndEval {
            get {
                return (DateValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "DateEnd");
            }
        }
        public ActorRelationIdType FiasIdEval {
            get {
                return (ActorRelationIdType)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "FiasId");
            }
        }
        public NameValue CodeEval {
            get {
                return (NameValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "Code");
            }
        }
        public NameValue PostIndexEval {
            get {
                return (NameValue)SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "PostIndex");
            }
        }
        public Actors.Actor Actor {
            get {
                return (Actors.Actor)InstanceHolderSix.fe712faf570cd4338a017fa6763b46d28(SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "Actor"));
            }
            set {
                InstanceHolderTwo.f716fa1611f444e619b11293146fd64cb(SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "Actor"), value);
            }
        }
        public f4759f3eeed9c4f10bfd319e0ff212074.ActorAddressType ActorAddressType {
            get {
                return (f4759f3eeed9c4f10bfd319e0ff212074.ActorAddressType)InstanceHolderSix.fe712faf570cd4338a017fa6763b46d28(SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "ActorAddressType"));
            }
            set {
                InstanceHolderTwo.f716fa1611f444e619b11293146fd64cb(SingletonHolder.ffd80e0fe88c84fca932cda9925421d86(InstanceHolderOne.fb0b6cabcbad84c61806f4d5d1f56435e(this), "ActorAddressType"), value);
            }
        }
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

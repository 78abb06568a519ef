/*
 * Defines a dictionary entity stored under the data name ORG.ACTOR_ADDRESS_TYPE. The base class
 * calls its two factory overrides to get typed instances, and it adds one column, Condition, which
 * is read from the inherited field map.
 */
using System;

namespace ActorAddressTypes
{
    [Serializable]
    public class ActorAddressType : Dictionaries.DictBase
    {
        public ActorAddressType() : base("ORG.ACTOR_ADDRESS_TYPE")
        {
        }

        protected ActorAddressType(string DataName) : base(DataName)
        {
        }

        protected ActorAddressType(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        protected ActorAddressType(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        /// <summary>
        /// Builds an instance bound to the given database, partition and key value, so loading in
        /// the base class yields this concrete type.
        /// </summary>
        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            return new ActorAddressType(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new ActorAddressType(this.DataName);
        }

        public NameValue Condition
        {
            get
            {
                // Casts the field object itself, not its Value. The key must match the
                // ColumnDescriptor name below.
                return (NameValue) this.Fields["Condition"];
            }
        }

        public static readonly ColumnDescriptor ConditionProperty = new ColumnDescriptor("Condition");
    }
}

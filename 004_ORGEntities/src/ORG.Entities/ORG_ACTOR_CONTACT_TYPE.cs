/*
 * Defines a dictionary entity for the data name ORG.ACTOR_CONTACT_TYPE with the same shape as the
 * code type. It overrides the factories for typed instances and exposes RegEx and Mask as
 * NameValue fields read from the inherited field map, each with a matching static
 * ColumnDescriptor.
 */
using System;

namespace ActorContactTypes
{
    [Serializable]
    public class ActorContactType : Dictionaries.DictBase
    {
        public ActorContactType() : base("ORG.ACTOR_CONTACT_TYPE")
        {
        }

        protected ActorContactType(string DataName) : base(DataName)
        {
        }

        protected ActorContactType(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        protected ActorContactType(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            // Returns this concrete type so that entities loaded by key through the base class
            // keep the contact-type columns below.
            return new ActorContactType(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            return new ActorContactType(this.DataName);
        }

        public NameValue RegEx
        {
            get
            {
                return (NameValue) this.Fields["RegEx"];
            }
        }

        public static readonly ColumnDescriptor RegExProperty = new ColumnDescriptor("RegEx");

        public NameValue Mask
        {
            get
            {
                // Neither column has a setter; callers change the returned NameValue object in
                // place, and its key must equal the MaskProperty name.
                return (NameValue) this.Fields["Mask"];
            }
        }

        public static readonly ColumnDescriptor MaskProperty = new ColumnDescriptor("Mask");
    }
}

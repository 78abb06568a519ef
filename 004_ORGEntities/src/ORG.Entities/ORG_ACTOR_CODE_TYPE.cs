/*
 * Defines a dictionary entity for the data name ORG.ACTOR_CODE_TYPE with two columns, RegEx and
 * Mask. Each is exposed as a read-only NameValue taken from the inherited field map and paired
 * with a static ColumnDescriptor of the same name.
 */
using System;

namespace ActorCodeTypes
{
    [Serializable]
    public class ActorCodeType : Dictionaries.DictBase
    {
        public ActorCodeType() : base("ORG.ACTOR_CODE_TYPE")
        {
        }

        protected ActorCodeType(string DataName) : base(DataName)
        {
        }

        protected ActorCodeType(Database od, Partition apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        #region Deserialization constructor

        protected ActorCodeType(System.Runtime.Serialization.SerializationInfo info,
            System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
        }

        #endregion

        protected override EntityBase CreateInstance(Database od, Partition apartment, object pkValue)
        {
            return new ActorCodeType(od, apartment, pkValue);
        }

        protected override EntityBase CreateCopy()
        {
            // Passes the current DataName, so a copy of an instance created through the protected
            // name constructor keeps that name rather than the default.
            return new ActorCodeType(this.DataName);
        }

        public NameValue RegEx
        {
            get
            {
                // The string key here and in RegExProperty must stay identical, and a field of
                // another type fails this cast at run time.
                return (NameValue) this.Fields["RegEx"];
            }
        }

        public static readonly ColumnDescriptor RegExProperty = new ColumnDescriptor("RegEx");

        public NameValue Mask
        {
            get
            {
                return (NameValue) this.Fields["Mask"];
            }
        }

        public static readonly ColumnDescriptor MaskProperty = new ColumnDescriptor("Mask");
    }
}

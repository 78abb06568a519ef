/*
 * Defines the entity stored under the data name ZENDEVIA.R_VMP_GROUP, which has no fields of its
 * own.
 */
namespace Medcare.VmpGroup
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using Records;

    /// <summary>
    /// R_VMP_GROUP entity.<br />
    /// </summary>
    [Serializable]
    public class VmpGroup2 : DataObjectBase
    {
        /// <summary>
        /// The parameterless constructor fixes the data name, while the protected one lets
        /// subclasses pass in their own.
        /// </summary>
        public VmpGroup2() : base("ZENDEVIA.R_VMP_GROUP")
        {
        }

        protected VmpGroup2(string DataName) : base(DataName)
        {
        }

        protected VmpGroup2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected VmpGroup2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            // Returns a VmpGroup2 even when called on a subclass instance, so a subclass must
            // override this method if it is to be created as itself.
            return new VmpGroup2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            return new VmpGroup2(Wrapper.GetDataName(this));
        }
    }
}

/*
 * Defines the entity stored under the data name ZENDEVIA.R_SUBORDINATION_TYPE, which has no fields
 * of its own. Every member either forwards to DataObjectBase or creates another
 * SubordinationType2.
 */
namespace Medcare.SubordinationType
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using Records;

    /// <summary>
    /// R_SUBORDINATION_TYPE entity.<br />
    /// </summary>
    [Serializable]
    public class SubordinationType2 : DataObjectBase
    {
        public SubordinationType2() : base("ZENDEVIA.R_SUBORDINATION_TYPE")
        {
        }

        protected SubordinationType2(string DataName) : base(DataName)
        {
        }

        protected SubordinationType2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        /// <summary>
        /// Passes the serialization data to the base unchanged, because this type adds no state of
        /// its own to save.
        /// </summary>
        protected SubordinationType2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            return new SubordinationType2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            // Only this record's data name is passed on; this method copies no field values
            // itself.
            return new SubordinationType2(Wrapper.GetDataName(this));
        }
    }
}

/*
 * Defines the entity stored under the data name ZENDEVIA.R_SEX_AGE_GROUP, which has no fields or
 * properties of its own. Its constructors forward to DataObjectBase. The two overrides rebuild
 * this same type, either from a definition, session and key value or from this record's data name.
 */
namespace Medcare.SexAgeGroup
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using Records;

    /// <summary>
    /// R_SEX_AGE_GROUP entity.<br />
    /// </summary>
    [Serializable]
    public class SexAgeGroup2 : DataObjectBase
    {
        public SexAgeGroup2() : base("ZENDEVIA.R_SEX_AGE_GROUP")
        {
        }

        protected SexAgeGroup2(string DataName) : base(DataName)
        {
        }

        protected SexAgeGroup2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected SexAgeGroup2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            return new SexAgeGroup2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            return new SexAgeGroup2(Wrapper.GetDataName(this));
        }
    }
}

/*
 * Defines the entity stored under the data name ZENDEVIA.R_VMP_METHOD. It adds no fields, and each
 * member either forwards to DataObjectBase or builds another VmpMethod2.
 */
namespace Medcare.VmpMethod
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using Records;

    /// <summary>
    /// R_VMP_METHOD entity.<br />
    /// </summary>
    [Serializable]
    public class VmpMethod2 : DataObjectBase
    {
        public VmpMethod2() : base("ZENDEVIA.R_VMP_METHOD")
        {
        }

        protected VmpMethod2(string DataName) : base(DataName)
        {
        }

        protected VmpMethod2(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected VmpMethod2(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            return new VmpMethod2(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            // Builds the copy through the protected string constructor with the name read from
            // this record rather than the fixed default, so a record created under another data
            // name keeps that name.
            return new VmpMethod2(Wrapper.GetDataName(this));
        }
    }
}

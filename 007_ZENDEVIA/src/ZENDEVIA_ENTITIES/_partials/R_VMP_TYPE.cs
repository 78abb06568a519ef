/*
 * Defines the entity stored under the data name ZENDEVIA.R_VMP_TYPE, although the class itself is
 * named MedcareProfile. It carries one reference field, RMedcareProfile. The value type of that
 * field is the global MedcareProfile, not this class.
 */
namespace Medcare.VmpType
{
    using System;
    using System.Runtime.Serialization;
    using App.Support;
    using Records;
    using ProfileValue = global::MedcareProfile;

    /// <summary>
    /// R_VMP_TYPE entity.<br />
    /// </summary>
    [Serializable]
    public class MedcareProfile : DataObjectBase
    {
        #region Definition of field names
        /// <summary>
        /// The property below looks its field up by the literal "RMedcareProfile" and does not use
        /// this key, so both strings must stay equal.
        /// </summary>
        public static readonly FieldKey MedcareProfileKey = new FieldKey("RMedcareProfile");
        #endregion

        public MedcareProfile() : base("ZENDEVIA.R_VMP_TYPE")
        {
        }

        protected MedcareProfile(string DataName) : base(DataName)
        {
        }

        protected MedcareProfile(ObjectDefinition definition, SessionContext session, object pkValue) : base(definition, session, pkValue)
        {
        }

        protected MedcareProfile(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext session, object pkValue)
        {
            return new MedcareProfile(definition, session, pkValue);
        }

        protected override DataRecord CreateCopy()
        {
            return new MedcareProfile(Wrapper.GetDataName(this));
        }

        #region Navigator properties
        /// <summary>
        /// ProfileValue is the global MedcareProfile; inside this class the bare name would mean
        /// the class itself, which is why the alias is used. The getter resolves the stored field
        /// through Finder.Resolve and casts the result, and the setter hands the value to
        /// Recorder.Assign.
        /// </summary>
        public ProfileValue RMedcareProfile { get => (ProfileValue)Finder.Resolve(Registry.GetField(Dispatcher.GetFieldSet(this), "RMedcareProfile")); set => Recorder.Assign(Registry.GetField(Dispatcher.GetFieldSet(this), "RMedcareProfile"), value); }
		#endregion
    }
}

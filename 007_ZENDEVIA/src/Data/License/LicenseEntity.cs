/*
 * Defines the data record for the ZENDEVIA.LICENSE data name. Its only accessor returns the
 * attachment collection of the org license service locations tied to it, and the framework creates
 * copies and instances through the two factory overrides.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using Medcare.ActorDocumentBase;

namespace LicenseData {

  [Serializable()]
  public class LicenseEntity : ActorDocumentBase2 {
    /// <summary>
    /// The string must equal the literal in GetOrgLicenseServiceLocations, because that getter
    /// looks the field up by name, not through this key.
    /// </summary>
    public static readonly FieldKey OrgLicenseServiceLocationsKey = new FieldKey("OrgLicenseServiceLocations");

    public LicenseEntity()
      : base("ZENDEVIA.LICENSE") {
    }

    protected LicenseEntity(string DataName)
      : base(DataName) { }

    protected LicenseEntity(ObjectDefinition od, SessionContext apartment, object pkValue)
      : base(od, apartment, pkValue) { }

    protected LicenseEntity(SerializationInfo info, StreamingContext context)
      : base(info, context) { }

    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
      return new LicenseEntity(od, apartment, pkValue);
    }
    protected override DataRecord CreateCopy() {
      return new LicenseEntity(Wrapper.GetDataName(this));
    }
    public AttachmentCollection GetOrgLicenseServiceLocations() {
      return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "OrgLicenseServiceLocations");
    }
  }
}

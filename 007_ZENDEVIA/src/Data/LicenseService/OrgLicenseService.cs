/*
 * Defines the ZENDEVIA.ORG_LICENSE_SERVICE record, which links one org license service location to
 * one LicenseService and carries its own id field. Reference getters pass the named field to
 * Finder.GetReference and cast the result. Setters hand the same field and the new value to
 * Recorder.SetReference, so a link is read and written through one field object.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;
using OrgLicenseServiceLocationData;

namespace OrgLicenseServiceData {

  [Serializable()]
  public class OrgLicenseServiceEntity : DataEntity {

    /// <summary>
    /// Each key string repeats a literal used in a getter or setter below, and renaming one without
    /// the other makes them address different fields.
    /// </summary>
    public static readonly FieldKey OrgLicenseServiceIdKey = new FieldKey("OrgLicenseServiceID");
    public static readonly FieldKey OrgLicenseServiceLocationKey = new FieldKey("OrgLicenseServiceLocation");
    public static readonly FieldKey LicenseServiceKey = new FieldKey("LicenseService");

    public OrgLicenseServiceEntity()
      : base("ZENDEVIA.ORG_LICENSE_SERVICE") {
    }

    protected OrgLicenseServiceEntity(string DataName)
      : base(DataName) { }

    protected OrgLicenseServiceEntity(ObjectDefinition od, SessionContext apartment, object pkValue)
      : base(od, apartment, pkValue) { }

    protected OrgLicenseServiceEntity(SerializationInfo info, StreamingContext context)
      : base(info, context) { }

    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
      return new OrgLicenseServiceEntity(od, apartment, pkValue);
    }
    /// <summary>
    /// Builds a fresh instance from this record's data name only; this method passes no field
    /// values along.
    /// </summary>
    protected override DataRecord CreateCopy() {
      return new OrgLicenseServiceEntity(Wrapper.GetDataName(this));
    }
    public IdField GetOrgLicenseServiceId() {
      return (IdField)Registry.GetField(Dispatcher.GetFields(this), "OrgLicenseServiceID");
    }
    public OrgLicenseServiceLocationEntity GetOrgLicenseServiceLocation() {
      return (OrgLicenseServiceLocationEntity)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "OrgLicenseServiceLocation"));
    }
    public void SetOrgLicenseServiceLocation(OrgLicenseServiceLocationEntity value) {
      Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "OrgLicenseServiceLocation"), value);
    }
    public LicenseService GetLicenseService() {
      return (LicenseService)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "LicenseService"));
    }
    public void SetLicenseService(LicenseService value) {
      Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "LicenseService"), value);
    }
  }
}

/*
 * Defines the ZENDEVIA.ORG_LICENSE_SERVICE_LOCATION record, the middle link between a license and
 * its services. It references one LicenseEntity and one LicenseServiceLocation, and it exposes the
 * collection of org license services attached to it. It also exposes an id field and a WorksText
 * property value, each returned as the raw field object cast to its type. Every accessor first
 * gets this record's fields from Dispatcher.GetFields and then picks one field by its literal
 * name.
 */
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;
using LicenseData;

namespace OrgLicenseServiceLocationData {

  [Serializable()]
  public class OrgLicenseServiceLocationEntity : DataEntity {
    public static readonly FieldKey OrgLicenseServiceLocationIdKey = new FieldKey("OrgLicenseServiceLocationID");
    public static readonly FieldKey WorksTextKey = new FieldKey("WorksText");
    public static readonly FieldKey LicenseKey = new FieldKey("License");
    public static readonly FieldKey ServiceLocationKey = new FieldKey("ServiceLocation");

    /// <summary>
    /// This key is for the collection, unlike the scalar and reference keys above. Like them, its
    /// string must equal the name used in GetOrgLicenseServices.
    /// </summary>
    public static readonly FieldKey OrgLicenseServicesKey = new FieldKey("OrgLicenseServices");

    public OrgLicenseServiceLocationEntity()
      : base("ZENDEVIA.ORG_LICENSE_SERVICE_LOCATION") {
    }

    protected OrgLicenseServiceLocationEntity(string DataName)
      : base(DataName) { }

    protected OrgLicenseServiceLocationEntity(ObjectDefinition od, SessionContext apartment, object pkValue)
      : base(od, apartment, pkValue) { }

    protected OrgLicenseServiceLocationEntity(SerializationInfo info, StreamingContext context)
      : base(info, context) { }

    protected override DataRecord CreateInstance(ObjectDefinition od, SessionContext apartment, object pkValue) {
      return new OrgLicenseServiceLocationEntity(od, apartment, pkValue);
    }
    protected override DataRecord CreateCopy() {
      return new OrgLicenseServiceLocationEntity(Wrapper.GetDataName(this));
    }
    public IdField GetOrgLicenseServiceLocationId() {
      return (IdField)Registry.GetField(Dispatcher.GetFields(this), "OrgLicenseServiceLocationID");
    }
    public PropertyValue GetWorksText() {
      return (PropertyValue)Registry.GetField(Dispatcher.GetFields(this), "WorksText");
    }
    /// <summary>
    /// The cast to LicenseEntity throws if the referenced record is of another type, and it gives
    /// null when Finder.GetReference returns null.
    /// </summary>
    public LicenseEntity GetLicense() {
      return (LicenseEntity)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "License"));
    }
    public void SetLicense(LicenseEntity value) {
      Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "License"), value);
    }
    public LicenseServiceLocation GetServiceLocation() {
      return (LicenseServiceLocation)Finder.GetReference(Registry.GetField(Dispatcher.GetFields(this), "ServiceLocation"));
    }
    public void SetServiceLocation(LicenseServiceLocation value) {
      Recorder.SetReference(Registry.GetField(Dispatcher.GetFields(this), "ServiceLocation"), value);
    }
    public AttachmentCollection GetOrgLicenseServices() {
      return (AttachmentCollection)Registry.GetField(Dispatcher.GetFields(this), "OrgLicenseServices");
    }
  }
}

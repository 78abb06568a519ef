/*
 * Defines persistent record classes, each bound to a fixed data name that its parameterless
 * constructor passes to its base class. Every class repeats one pattern: four constructors plus
 * overrides of CreateInstance and CreateCopy, so that records built from a definition, session
 * context and primary key, or made as copies, come back as the concrete type. WorkYear and Region
 * also expose typed properties. Each property reads the record's field collection through
 * Dispatcher.GetFields, picks one field by its string name through Registry.GetField, and casts it
 * to the expected field type. The lookup runs on every access and nothing is cached.
 */
using DataHelpers = App.Support;
using System;
using System.Runtime.Serialization;
using App.Support;
using DataModel;
using WorkPeriodEntities;

namespace ZENDEVIA
{
    /// <summary>
    /// Record for the ZENDEVIA.WORK_YEAR data name, with typed accessors for its identifier, year,
    /// status, single work-period reference and work-period collection.
    /// </summary>
    [Serializable]
    public class WorkYear : DataEntity
    {
        /// <summary>
        /// The text of each key matches the string literal its property passes to
        /// Registry.GetField. The getters never read these keys, so renaming a field means changing
        /// the key text and the literal together.
        /// </summary>
        public static readonly FieldKey WorkYearIdKey = new FieldKey("WorkYearID");
        public static readonly FieldKey YearKey = new FieldKey("Year");
        public static readonly FieldKey StatusKey = new FieldKey("Status");
        /// <summary>
        /// WorkPeriod is a single reference resolved to an entity, while WorkPeriods is a separate
        /// collection field. Setting one does nothing to the other in this class.
        /// </summary>
        public static readonly FieldKey WorkPeriodKey = new FieldKey("WorkPeriod");
        public static readonly FieldKey WorkPeriodsKey = new FieldKey("WorkPeriods");

        public WorkYear() : base("ZENDEVIA.WORK_YEAR")
        {
        }

        /// <summary>
        /// Lets CreateCopy and subclasses choose the data name instead of the fixed one used by the
        /// parameterless constructor.
        /// </summary>
        protected WorkYear(string DataName) : base(DataName)
        {
        }

        /// <summary>
        /// Builds a record tied to an object definition, a session context and a primary-key value.
        /// CreateInstance uses this constructor.
        /// </summary>
        protected WorkYear(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        /// <summary>
        /// This is the constructor signature that runtime serialization calls for ISerializable
        /// types. It forwards all state to the base class and adds none of its own.
        /// </summary>
        protected WorkYear(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// Overriding this means records created through this path are WorkYear instances rather
        /// than a base type, so the typed properties below work on them.
        /// </summary>
        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new WorkYear(definition, context, primaryKey);
        }

        /// <summary>
        /// The new instance receives only this record's data name, looked up through
        /// Wrapper.GetDataName. No key, session context or field values are passed to it here.
        /// </summary>
        protected override DataRecord CreateCopy()
        {
            return new WorkYear(DataHelpers.Wrapper.GetDataName(this));
        }

        public IdField WorkYearID
        {
            // The explicit cast throws InvalidCastException if the registry returns a field of
            // another type. A null result passes through as null.
            get { return (IdField)DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "WorkYearID"); }
        }

        public CountValue Year
        {
            get { return (CountValue)DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "Year"); }
        }

        public BooleanValue Status
        {
            get { return (BooleanValue)DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "Status"); }
        }

        public WorkPeriodEntity WorkPeriod
        {
            // Fetches the raw reference field and resolves it to the object it points to through
            // Finder.GetReferencedObject. The cast to WorkPeriodEntity throws if that object is of
            // another type.
            get { return (WorkPeriodEntity)DataHelpers.Finder.GetReferencedObject(DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "WorkPeriod")); }
            // Writes the reference through Recorder.SetReference on the same named field the
            // getter resolves, so a value set here is what the getter resolves next.
            set { DataHelpers.Recorder.SetReference(DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "WorkPeriod"), value); }
        }

        public AttachmentCollection WorkPeriods
        {
            // Returns the collection field itself rather than a copy of its contents, so callers
            // work on the object held in the record's field collection.
            get { return (AttachmentCollection)DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "WorkPeriods"); }
        }
    }

    /// <summary>
    /// Derives from DataObjectBase rather than DataEntity and exposes no typed properties. It only
    /// binds the data name and supplies the factory overrides.
    /// </summary>
    [Serializable]
    public class EconomicActivity : DataObjectBase
    {
        public EconomicActivity() : base("ZENDEVIA.ECONOMIC_ACTIVITY")
        {
        }

        protected EconomicActivity(string DataName) : base(DataName)
        {
        }

        protected EconomicActivity(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected EconomicActivity(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            // Without this override, records built through this path would not be EconomicActivity
            // instances.
            return new EconomicActivity(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new EconomicActivity(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Same pattern bound to ZENDEVIA.LICENSE_SERVICE, with no field accessors.
    /// </summary>
    [Serializable]
    public class LicenseService : DataObjectBase
    {
        public LicenseService() : base("ZENDEVIA.LICENSE_SERVICE")
        {
        }

        protected LicenseService(string DataName) : base(DataName)
        {
        }

        protected LicenseService(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected LicenseService(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new LicenseService(definition, context, primaryKey);
        }

        /// <summary>
        /// Gives a fresh LicenseService carrying only this record's data name.
        /// </summary>
        protected override DataRecord CreateCopy()
        {
            return new LicenseService(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Entity bound to ZENDEVIA.REGION whose only typed accessor is its identifier field.
    /// </summary>
    [Serializable]
    public class Region : DataEntity
    {
        /// <summary>
        /// The text must stay equal to the literal used in the RegionID getter, which looks the
        /// field up by string rather than through this key.
        /// </summary>
        public static readonly FieldKey RegionIdKey = new FieldKey("RegionID");

        public Region() : base("ZENDEVIA.REGION")
        {
        }

        protected Region(string DataName) : base(DataName)
        {
        }

        protected Region(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected Region(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new Region(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new Region(DataHelpers.Wrapper.GetDataName(this));
        }

        public IdField RegionID
        {
            // Cast and lookup behave as in WorkYear: a field of another type throws
            // InvalidCastException, and a null result comes back as null.
            get { return (IdField)DataHelpers.Registry.GetField(DataHelpers.Dispatcher.GetFields(this), "RegionID"); }
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_ACCOUNTING_TYPE that follows the DataObjectBase pattern without
    /// typed properties.
    /// </summary>
    [Serializable]
    public class RAccountingType : DataObjectBase
    {
        public RAccountingType() : base("ZENDEVIA.R_ACCOUNTING_TYPE")
        {
        }

        protected RAccountingType(string DataName) : base(DataName)
        {
        }

        protected RAccountingType(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RAccountingType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RAccountingType(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            // Only the data name is carried into the copy.
            return new RAccountingType(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_AGE_GROUP, following the same constructor and factory pattern.
    /// </summary>
    [Serializable]
    public class RAgeGroup : DataObjectBase
    {
        public RAgeGroup() : base("ZENDEVIA.R_AGE_GROUP")
        {
        }

        protected RAgeGroup(string DataName) : base(DataName)
        {
        }

        protected RAgeGroup(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RAgeGroup(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RAgeGroup(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new RAgeGroup(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_AMBULANCE_PROFILE. Fields are reachable only through the base
    /// class because no properties are declared here.
    /// </summary>
    [Serializable]
    public class RAmbulanceProfile : DataObjectBase
    {
        public RAmbulanceProfile() : base("ZENDEVIA.R_AMBULANCE_PROFILE")
        {
        }

        protected RAmbulanceProfile(string DataName) : base(DataName)
        {
        }

        protected RAmbulanceProfile(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RAmbulanceProfile(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RAmbulanceProfile(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new RAmbulanceProfile(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_AMBULANCE_SPEC, following the same pattern.
    /// </summary>
    [Serializable]
    public class RAmbulanceSpec : DataObjectBase
    {
        public RAmbulanceSpec() : base("ZENDEVIA.R_AMBULANCE_SPEC")
        {
        }

        protected RAmbulanceSpec(string DataName) : base(DataName)
        {
        }

        protected RAmbulanceSpec(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RAmbulanceSpec(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RAmbulanceSpec(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new RAmbulanceSpec(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_AMBULANCE_TYPE, following the same pattern.
    /// </summary>
    [Serializable]
    public class RAmbulanceType : DataObjectBase
    {
        public RAmbulanceType() : base("ZENDEVIA.R_AMBULANCE_TYPE")
        {
        }

        protected RAmbulanceType(string DataName) : base(DataName)
        {
        }

        protected RAmbulanceType(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RAmbulanceType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RAmbulanceType(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new RAmbulanceType(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_DISP_TYPE, following the same pattern.
    /// </summary>
    [Serializable]
    public class RDispType : DataObjectBase
    {
        public RDispType() : base("ZENDEVIA.R_DISP_TYPE")
        {
        }

        protected RDispType(string DataName) : base(DataName)
        {
        }

        protected RDispType(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RDispType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            // Keeps the concrete type when a record is built from a definition, context and key.
            return new RDispType(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new RDispType(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_FIN_TYPE, following the same pattern.
    /// </summary>
    [Serializable]
    public class RFinType : DataObjectBase
    {
        public RFinType() : base("ZENDEVIA.R_FIN_TYPE")
        {
        }

        protected RFinType(string DataName) : base(DataName)
        {
        }

        protected RFinType(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RFinType(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RFinType(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            return new RFinType(DataHelpers.Wrapper.GetDataName(this));
        }
    }

    /// <summary>
    /// Record bound to ZENDEVIA.R_KDC, following the same constructor and factory pattern.
    /// </summary>
    [Serializable]
    public class RKdc : DataObjectBase
    {
        public RKdc() : base("ZENDEVIA.R_KDC")
        {
        }

        protected RKdc(string DataName) : base(DataName)
        {
        }

        protected RKdc(ObjectDefinition od, SessionContext apartment, object pkValue) : base(od, apartment, pkValue)
        {
        }

        protected RKdc(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        protected override DataRecord CreateInstance(ObjectDefinition definition, SessionContext context, object primaryKey)
        {
            return new RKdc(definition, context, primaryKey);
        }

        protected override DataRecord CreateCopy()
        {
            // As in the other classes, the copy receives the data name and nothing else.
            return new RKdc(DataHelpers.Wrapper.GetDataName(this));
        }
    }
}

/*
 * Describes one entry of the ZENDEVIA.ACTOR_REGISTRY_RECORD entity: a registration number, a begin
 * and an end date, and links to a registry, an actor, inclusion and exclusion reasons, an
 * application and a rejection. Values are never held in fields. Each accessor looks up this
 * instance's property set through App.Support.Dispatcher and App.Support.Registry by a column
 * name. It then casts the entry, resolves the referenced object through Finder, or records a new
 * object through Recorder. The static FieldKey fields repeat those names for code that addresses
 * the columns directly.
 */
using System.Runtime.Serialization;

namespace ActorRegistry.Records
{
    [System.Serializable] public class ActorRegistryRecord : DataModel.DataEntity
    {
        /// <summary>
        /// The default constructor binds to the fixed data name, and the protected string overload
        /// lets a subclass use another name.
        /// </summary>
        public ActorRegistryRecord() : base("ZENDEVIA.ACTOR_REGISTRY_RECORD") {}
        // ALTERNATE CTORS:
        protected ActorRegistryRecord(string DataName) : base(DataName) {}
        /// <summary>
        /// CreateInstance calls this constructor with the definition, session context and
        /// primary-key value it receives.
        /// </summary>
        protected ActorRegistryRecord(Definitions.ObjectDefinition od, Sessions.SessionContext apartment,
            object pkValue) : base(od, apartment, pkValue) {}
        /// <summary>
        /// Serialization constructor for the [Serializable] attribute, which hands all state
        /// restoration to the base class.
        /// </summary>
        protected ActorRegistryRecord(SerializationInfo info, StreamingContext context) : base(info, context) {}
        // FACTORY METHODS:
        protected override DataRecords.DataRecord CreateInstance(Definitions.ObjectDefinition od, Sessions.SessionContext apartment, object pkValue)
        {
            // Overriding the factory keeps instances made by the base class typed as
            // ActorRegistryRecord.
            return new ActorRegistryRecord(od, apartment, pkValue);
        }
        protected override DataRecords.DataRecord
            CreateCopy()
        {
            // The copy comes from App.Support.Wrapper.Wrap's result, passed to the matching
            // single-argument constructor, rather than from copied fields.
            return new ActorRegistryRecord(App.Support.Wrapper.Wrap(this));
        }
        //  ATTRIBUTE METADATA ACCESSOR PROPERTIES:
        public Fields.IdField ActorRegistryRecordId => (Fields.IdField)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryRecordID");
        public PropertyValues.PropertyValue RegNumber => (PropertyValues.PropertyValue)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"RegNumber");
        /// <summary>
        /// The getter returns the property object itself, not a DateTime, and nothing here checks
        /// that DateBegin comes before DateEnd.
        /// </summary>
        public DateTimeValues.DateTimeValue DateBegin => (DateTimeValues.DateTimeValue)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"DateBegin");
        public DateTimeValues.DateTimeValue DateEnd => (DateTimeValues.DateTimeValue)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"DateEnd");
        //  OBJECT PROPERTIES FOR REFERENCES AND RELATIONSHIPS:
        public ActorRegistryModel.ActorRegistry2 ActorRegistry
        {
            // The property and its key are both named ActorRegistry while the type is
            // ActorRegistry2, so the key string alone selects the entry.
            get => (ActorRegistryModel.ActorRegistry2)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistry"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistry"),value);
        }
        public ActorValue Actor
        {
            get => (ActorValue)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Actor"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Actor"),value);
        }
        public InclusionReasons.InclusionReason InclusionReason
        {
            // Inclusion and exclusion reasons use separate keys, so reading or setting one never
            // touches the other's entry.
            get => (InclusionReasons.InclusionReason)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"InclusionReason"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"InclusionReason"),value);
        }
        public ExclusionReasons.ExclusionReason ExclusionReason
        {
            get => (ExclusionReasons.ExclusionReason)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ExclusionReason"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ExclusionReason"),value);
        }
        public ActorRegistryApplicationModel.ActorRegistryApplication ActorRegistryApplication
        {
            // Links the record to an application object through the "ActorRegistryApplication"
            // entry, in the same Finder and Recorder way as the other references.
            get => (ActorRegistryApplicationModel.ActorRegistryApplication)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryApplication"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryApplication"),value);
        }
        /// <summary>
        /// The global:: prefix is required because inside this class the name ActorRegistry binds
        /// to the property declared above, so an unqualified ActorRegistry.Rejections would not
        /// reach the namespace.
        /// </summary>
        public global::ActorRegistry.Rejections.ActorRegistryRejection ActorRegistryRejection
        {
            get => (global::ActorRegistry.Rejections.ActorRegistryRejection)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryRejection"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryRejection"),value);
        }
        // ATTRIBUTES DESCRIBING DATA TABLE COLUMNS CORRESPONDENT TO OBJECT PROPERTIES:
        public static readonly FieldKeys.FieldKey
            ActorRegistryRecordIdColumn = new FieldKeys.FieldKey("ActorRegistryRecordID");
        public static readonly FieldKeys.FieldKey
            RegNumberColumn = new FieldKeys.FieldKey("RegNumber");
        public static readonly FieldKeys.FieldKey
            DateBeginColumn = new FieldKeys.FieldKey("DateBegin");
        public static readonly FieldKeys.FieldKey
            DateEndColumn = new FieldKeys.FieldKey("DateEnd");
        // ATTRIBUTES DESCRIBING OBJECT REFERENCES AND RELATIONSHIPS:
        public static readonly FieldKeys.FieldKey
            ActorRegistryColumn = new FieldKeys.FieldKey("ActorRegistry");
        /// <summary>
        /// Every reference key below mirrors the string used by its getter and setter, and changing
        /// only one side makes them address different entries.
        /// </summary>
        public static readonly FieldKeys.FieldKey
            ActorColumn = new FieldKeys.FieldKey("Actor");
        public static readonly FieldKeys.FieldKey
            InclusionReasonColumn = new FieldKeys.FieldKey("InclusionReason");
        public static readonly FieldKeys.FieldKey
            ExclusionReasonColumn = new FieldKeys.FieldKey("ExclusionReason");
        public static readonly FieldKeys.FieldKey
            ActorRegistryApplicationColumn = new FieldKeys.FieldKey("ActorRegistryApplication");
        public static readonly FieldKeys.FieldKey
            ActorRegistryRejectionColumn = new FieldKeys.FieldKey("ActorRegistryRejection");
    }
}

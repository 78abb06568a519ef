/*
 * Maps one row of the ZENDEVIA.ACTOR_REGISTRY_ITEM data entity onto a DataEntity subclass that
 * carries an id, a code, an active flag and references to an actor, a registry record and a
 * region. None of these values live in fields of the class. Every accessor asks
 * App.Support.Dispatcher for this instance's property set and picks one entry by its column name
 * through App.Support.Registry. It then either casts that entry or resolves or records the
 * referenced object. The static FieldKey fields repeat the same column names.
 */
using System.Runtime.Serialization;

namespace ActorRegistry.Items
{
    [System.Serializable] public class ActorRegistryItem : DataModel.DataEntity
    {
        /// <summary>
        /// The parameterless constructor fixes the entity data name, while the protected string
        /// overload below lets a subclass bind to a different name.
        /// </summary>
        public ActorRegistryItem() : base("ZENDEVIA.ACTOR_REGISTRY_ITEM") {}
        // ALTERNATE CTORS:
        protected ActorRegistryItem(string DataName) : base(DataName) {}
        /// <summary>
        /// CreateInstance calls this constructor with a definition, a session context and a
        /// primary-key value.
        /// </summary>
        protected ActorRegistryItem(Definitions.ObjectDefinition od, Sessions.SessionContext apartment,
            object pkValue) : base(od, apartment, pkValue) {}
        /// <summary>
        /// Serialization constructor that goes with the [Serializable] attribute; restoring state
        /// is left entirely to the base constructor.
        /// </summary>
        protected ActorRegistryItem(SerializationInfo info, StreamingContext context) : base(info, context) {}
        // FACTORY METHODS:
        protected override DataRecords.DataRecord CreateInstance(Definitions.ObjectDefinition od, Sessions.SessionContext apartment, object pkValue)
        {
            // Returning this concrete type means records produced through the base class's factory
            // are ActorRegistryItem instances rather than plain base records.
            return new ActorRegistryItem(od, apartment, pkValue);
        }
        protected override DataRecords.DataRecord
            CreateCopy()
        {
            // The copy is built from whatever App.Support.Wrapper.Wrap returns for this instance,
            // through the matching single-argument constructor; no values are copied field by
            // field here.
            return new ActorRegistryItem(App.Support.Wrapper.Wrap(this));
        }
        //  ATTRIBUTE METADATA ACCESSOR PROPERTIES:
        public Fields.IdField ActorRegistryItemId => (Fields.IdField)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryItemID");
        public PropertyValues.PropertyValue Code => (PropertyValues.PropertyValue)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Code");
        public BooleanValues.BooleanValue IsActive => (BooleanValues.BooleanValue)App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"IsActive");
        //  OBJECT PROPERTIES FOR REFERENCES AND RELATIONSHIPS:
        public ActorValue Actor
        {
            // The getter resolves the referenced object from the stored entry on every read, so
            // nothing is cached, and the setter records the new object on that same entry.
            get => (ActorValue)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Actor"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Actor"),value);
        }
        public ActorRegistry.Records.ActorRegistryRecord ActorRegistryRecord
        {
            get => (ActorRegistry.Records.ActorRegistryRecord)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryRecord"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"ActorRegistryRecord"),value);
        }
        public ZENDEVIA.Region Region
        {
            get => (ZENDEVIA.Region)App.Support.Finder.GetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Region"));
            set => App.Support.Recorder.SetObject(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetProperties(this),"Region"),value);
        }
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            // This runs only after base.InitializeDefaults, so it works on an instance whose base
            // defaults are already in place.
            App.Support.Adapter.Apply(App.Support.Splitter.Split(this),true);
        }
        // ATTRIBUTES DESCRIBING DATA TABLE COLUMNS CORRESPONDENT TO OBJECT PROPERTIES:
        public static readonly FieldKeys.FieldKey
            ActorRegistryItemIdColumn = new FieldKeys.FieldKey("ActorRegistryItemID");
        public static readonly FieldKeys.FieldKey
            CodeColumn = new FieldKeys.FieldKey("Code");
        public static readonly FieldKeys.FieldKey
            IsActiveColumn = new FieldKeys.FieldKey("IsActive");
        // ATTRIBUTES DESCRIBING OBJECT REFERENCES AND RELATIONSHIPS:
        public static readonly FieldKeys.FieldKey
            ActorColumn = new FieldKeys.FieldKey("Actor");
        /// <summary>
        /// Each reference key uses the same string as the matching getter and setter above, so
        /// renaming one side without the other breaks the pairing.
        /// </summary>
        public static readonly FieldKeys.FieldKey
            ActorRegistryRecordColumn = new FieldKeys.FieldKey("ActorRegistryRecord");
        public static readonly FieldKeys.FieldKey
            RegionColumn = new FieldKeys.FieldKey("Region");
    }
}

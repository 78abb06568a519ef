/*
 * Maps one record of the ZENDEVIA.ACTIVITY_CLASSIFICATION data object onto a DataEntity, exposing
 * its id, an ExcludeFromName flag and three references: a classifier, a settings set and a base
 * dictionary. Every column accessor takes the same path. It gets this record's field collection
 * from Dispatcher and picks one field from it by column name through Registry. Scalar columns then
 * cast that field directly, while reference columns resolve the linked record through Finder or
 * assign it through Recorder. The base class builds instances through the overridden
 * CreateInstance and CreateCopy factories, and InitializeDefaults clears one flag after the base
 * defaults are applied.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using ActivityClassifierModels;
using ActivitySettings;
using App.Support;
using DataModel;



namespace ActivityClassificationModels
{
    /// <summary>
    /// <div class="indent">
    ///     <span class="query">[ZENDEVIA.ACTIVITY_CLASSIFICATION]&nbsp;</span><br />
    /// </div>
    /// </summary>
    [Serializable()]
    public class ActivityClassificationEntity : DataEntity
    {
        #region Static Fields

        ///<summary>
        /// ActivityClassificationID
        ///</summary>
        public static readonly FieldKey ActivityClassificationIdColumn = new FieldKey("ActivityClassificationID");

        ///<summary>
        /// ExcludeFromName
        ///</summary>
        public static readonly FieldKey ExcludeFromNameColumn = new FieldKey("ExcludeFromName");

        ///<summary>
        /// ActivityClassifier
        ///</summary>
        public static readonly FieldKey ClassifierColumn = new FieldKey("ActivityClassifier");

        ///<summary>
        /// ActivitySettingsSet
        ///</summary>
        public static readonly FieldKey ActivitySettingsSetColumn = new FieldKey("ActivitySettingsSet");

        ///<summary>
        /// DictBase
        ///</summary>
        public static readonly FieldKey BaseDictionaryColumn = new FieldKey("DictBase");

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ActivityClassificationEntity() : base( "ZENDEVIA.ACTIVITY_CLASSIFICATION" ) 
        {
        }

        /// <summary>
        /// Binds the entity to a caller-supplied data name instead of the default one; CreateCopy
        /// relies on this to keep the source record's name.
        /// </summary>
        protected ActivityClassificationEntity( String DataName ) : base( DataName ) 
        {
        }

        /// <summary>
        /// Primary Key Constructor.
        /// </summary>
        protected ActivityClassificationEntity( ObjectDefinition od, SessionContext apartment, object pkValue ) : base( od, apartment, pkValue ) 
        {
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected ActivityClassificationEntity( SerializationInfo  info, StreamingContext context) : base( info, context ) 
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Factory the base class calls when materialising a record by primary key, so loaded rows
        /// come back as this concrete type rather than a bare DataRecord.
        /// </summary>
        protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object pkValue )
        { 
            return new ActivityClassificationEntity( od, apartment, pkValue );
        }

        /// <summary>
        /// Produces an empty instance bound to the same data name as this one, read through
        /// Wrapper; no key or session is carried over.
        /// </summary>
        protected override DataRecord CreateCopy()
        { 
            return new ActivityClassificationEntity( Wrapper.GetDataName( this ) );
        }

        /// <summary>
        /// The base defaults run first, so the flag assignment below is applied on top of them.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            Adapter.SetFlag( Digester.GetFlag( this ), false );
        }

        #endregion

        #region Columns
        [global::System.Runtime.CompilerServices.SpecialName]
        public IdField ActivityClassificationId()
        {
            // Casting through object makes the conversion compile whatever Registry.GetField is
            // declared to return; if the field is not an IdField, the cast throws
            // InvalidCastException when called.
            return ( IdField )(object)Registry.GetField( Dispatcher.GetFields( this ), "ActivityClassificationID" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public BooleanValue ExcludeFromName()
        {
            // The string must match ExcludeFromNameColumn's key exactly, since lookup is by name
            // and not through the static FieldKey.
            return ( BooleanValue )(object)Registry.GetField( Dispatcher.GetFields( this ), "ExcludeFromName" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public ActivityClassifierEntity Classifier()
        {
            // Finder turns the stored reference field into the linked classifier record before the
            // cast.
            return ( ActivityClassifierEntity )Finder.GetReference( Registry.GetField( Dispatcher.GetFields( this ), "ActivityClassifier" ) );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetClassifier( ActivityClassifierEntity value )
        {
            // Writes through the same named field that Classifier() reads, so a value set here is
            // what the getter resolves afterwards.
            Recorder.SetReference( Registry.GetField( Dispatcher.GetFields( this ), "ActivityClassifier" ), value );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public ActivitySettingsSet ActivitySettingsSet()
        {
            return ( ActivitySettingsSet )Finder.GetReference( Registry.GetField( Dispatcher.GetFields( this ), "ActivitySettingsSet" ) );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetActivitySettingsSet( ActivitySettingsSet value )
        {
            Recorder.SetReference( Registry.GetField( Dispatcher.GetFields( this ), "ActivitySettingsSet" ), value );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public DataObjectBase BaseDictionary()
        {
            // Typed only as DataObjectBase, so callers must cast to reach members of the concrete
            // dictionary type.
            return ( DataObjectBase )Finder.GetReference( Registry.GetField( Dispatcher.GetFields( this ), "DictBase" ) );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetBaseDictionary( DataObjectBase value )
        {
            // Shares the "DictBase" field with BaseDictionary(); renaming the column requires
            // changing both strings and BaseDictionaryColumn.
            Recorder.SetReference( Registry.GetField( Dispatcher.GetFields( this ), "DictBase" ), value );
        }
        #endregion
    }
}

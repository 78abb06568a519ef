/*
 * Maps one record of the ZENDEVIA.ACTIVITY_CLASSIFIER data object. The record carries an alias,
 * required and active flags, two order counters, a collection of entities, and links to a previous
 * and a next classifier that chain classifiers together. Most columns are read by fetching the
 * record's field collection through Dispatcher and picking the field by name through Registry, and
 * the entity collection is resolved and assigned through Finder and Recorder. The previous and
 * next links are read instead through GetProperty with their static FieldKey. InitializeDefaults
 * sets two flags on new records. ValidateForSave adds both link columns to the validation result,
 * but only when a LinkingVisitor drives the save.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using App.Support;
using DataModel;



namespace ActivityClassifierModels
{
    /// <summary>
    /// <div class="indent">
    ///     <span class="query">[ZENDEVIA.ACTIVITY_CLASSIFIER]&nbsp;</span><br />
    /// </div>
    /// </summary>
    [Serializable()]
    public class ActivityClassifierEntity : DataEntity
    {
        #region Static Fields

        ///<summary>
        /// ActivityClassifierID
        ///</summary>
        public static readonly FieldKey ActivityClassifierIdColumn = new FieldKey("ActivityClassifierID");

        ///<summary>
        /// Alias
        ///</summary>
        public static readonly FieldKey AliasColumn = new FieldKey("Alias");

        ///<summary>
        /// Level
        ///</summary>
        public static readonly FieldKey LevelColumn = new FieldKey("Level");

        ///<summary>
        /// IsRequired
        ///</summary>
        public static readonly FieldKey IsRequiredColumn = new FieldKey("IsRequired");

        ///<summary>
        /// IsActive
        ///</summary>
        public static readonly FieldKey IsActiveColumn = new FieldKey("IsActive");

        ///<summary>
        /// OrderIdentity
        ///</summary>
        public static readonly FieldKey OrderIdentityColumn = new FieldKey("OrderIdentity");

        ///<summary>
        /// OrderNumber
        ///</summary>
        public static readonly FieldKey OrderNumberColumn = new FieldKey("OrderNumber");

        ///<summary>
        /// Entities
        ///</summary>
        public static readonly FieldKey EntitiesColumn = new FieldKey("Entities");

        ///<summary>
        /// PrevActivityClassifier
        ///</summary>
        public static readonly FieldKey PrevActivityClassifierColumn = new FieldKey("PrevActivityClassifier");

        ///<summary>
        /// NextActivityClassifier
        ///</summary>
        public static readonly FieldKey NextActivityClassifierColumn = new FieldKey("NextActivityClassifier");

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ActivityClassifierEntity() : base( "ZENDEVIA.ACTIVITY_CLASSIFIER" ) 
        {
        }

        /// <summary>
        /// Lets a copy or subclass bind to a data name other than the default; CreateCopy passes
        /// the source's name here.
        /// </summary>
        protected ActivityClassifierEntity( String DataName ) : base( DataName ) 
        {
        }

        /// <summary>
        /// Primary Key Constructor.
        /// </summary>
        protected ActivityClassifierEntity( ObjectDefinition od, SessionContext apartment, object pkValue ) : base( od, apartment, pkValue ) 
        {
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected ActivityClassifierEntity( SerializationInfo  info, StreamingContext context) : base( info, context ) 
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// The base class calls this to build a keyed instance, so loaded classifiers keep this
        /// type and its ValidateForSave override.
        /// </summary>
        protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object pkValue )
        { 
            return new ActivityClassifierEntity( od, apartment, pkValue );
        }

        protected override DataRecord CreateCopy()
        { 
            // Copies carry only the data name read through Wrapper; key and session are not
            // transferred.
            return new ActivityClassifierEntity( Wrapper.GetDataName( this ) );
        }

        /// <summary>
        /// Base defaults run first, so the two flag assignments below are applied after them.
        /// </summary>
        protected override void InitializeDefaults()
        {
            base.InitializeDefaults();
            // The first flag from Yielder starts true and the second starts false on every new
            // record.
            Adapter.SetFlag( Yielder.GetFirstFlag( this ), true );
            Adapter.SetFlag( Yielder.GetSecondFlag( this ), false );
        }

        public override VisitResult ValidateForSave(VCLib.Entities.Visitor reference )
        { 
            // The base result is always computed first; everything below only adds to it.
            VisitResult expression = base.ValidateForSave(reference );
            // A null visitor or any other visitor type fails this test, and the base result is
            // returned unchanged.
            if( reference is LinkingVisitor )
            { 
                // Both chain links are registered with the result, previous before next, so
                // linking validation sees them together.
                Unwrapper.AddParameter( expression, PrevActivityClassifierColumn );
                Unwrapper.AddParameter( expression, NextActivityClassifierColumn );
            }
            return expression;
        }
        #endregion

        #region Columns

        [global::System.Runtime.CompilerServices.SpecialName]
        public IdField ActivityClassifierId()
        {
            // The cast through object compiles for any declared field type and throws
            // InvalidCastException if the named field is not an IdField.
            return ( IdField )(object)Registry.GetField( Dispatcher.GetFields( this ), "ActivityClassifierID" );
        }
        
        [global::System.Runtime.CompilerServices.SpecialName]
        public PropertyValue Alias()
        {
            // Returns the field wrapper itself, not its text, so callers read or change the alias
            // through PropertyValue.
            return ( PropertyValue )(object)Registry.GetField( Dispatcher.GetFields( this ), "Alias" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public BooleanValue IsRequired()
        {
            return ( BooleanValue )(object)Registry.GetField( Dispatcher.GetFields( this ), "IsRequired" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public BooleanValue IsActive()
        {
            return ( BooleanValue )(object)Registry.GetField( Dispatcher.GetFields( this ), "IsActive" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public CountValue OrderIdentity()
        {
            // OrderIdentity and OrderNumber are separate CountValue fields, so changing one leaves
            // the other unchanged.
            return ( CountValue )(object)Registry.GetField( Dispatcher.GetFields( this ), "OrderIdentity" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public CountValue OrderNumber()
        {
            return ( CountValue )(object)Registry.GetField( Dispatcher.GetFields( this ), "OrderNumber" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public EntityCollection Entities()
        {
            // Finder resolves the stored reference into the collection object; the string must
            // stay equal to EntitiesColumn's key.
            return ( EntityCollection )Finder.GetReference( Registry.GetField( Dispatcher.GetFields( this ), "Entities" ) );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetEntities( EntityCollection value )
        {
            // Writes the same "Entities" field that Entities() reads.
            Recorder.SetReference( Registry.GetField( Dispatcher.GetFields( this ), "Entities" ), value );
        }

        /// <summary>
        /// These read-only links use GetProperty with the static keys instead of looking fields up
        /// by name; setting them is not possible through this class.
        /// </summary>
        public ActivityClassifierEntity PrevActivityClassifier => (ActivityClassifierEntity)GetProperty( PrevActivityClassifierColumn );
        public ActivityClassifierEntity NextActivityClassifier => (ActivityClassifierEntity)GetProperty( NextActivityClassifierColumn );
        #endregion
    }
}

/*
 * Maps one record of the ZENDEVIA.ACTIVITY_CLASSIFIED data object, holding its own id, a group id,
 * a link to an activity and a link to an activity settings set. Scalar ids are read by fetching
 * the record's field collection through Dispatcher and selecting the field by column name through
 * Registry. Reference columns go one step further: Finder resolves the linked record and Recorder
 * stores a new one. The base class creates instances and copies through the two overridden
 * factories.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using Activities;
using ActivitySettings;
using App.Support;
using DataModel;



namespace ActivityClassifiedModels
{
    /// <summary>
    /// <div class="indent">
    ///     <span class="query">[ZENDEVIA.ACTIVITY_CLASSIFIED]&nbsp;</span><br />
    /// </div>
    /// </summary>
    [Serializable()]
    public class ActivityClassifiedEntity : DataEntity
    {
        #region Static Fields

        ///<summary>
        /// ActivityClassifiedID
        ///</summary>
        public static readonly FieldKey ActivityClassifiedIdColumn = new FieldKey("ActivityClassifiedID");

        ///<summary>
        /// GroupID
        ///</summary>
        public static readonly FieldKey GroupIdColumn = new FieldKey("GroupID");

        ///<summary>
        /// Activity
        ///</summary>
        public static readonly FieldKey ActivityColumn = new FieldKey("Activity");

        ///<summary>
        /// ActivitySettingsSet
        ///</summary>
        public static readonly FieldKey ActivitySettingsLinkColumn = new FieldKey("ActivitySettingsSet");

        #endregion

        #region Constructors

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public ActivityClassifiedEntity() : base( "ZENDEVIA.ACTIVITY_CLASSIFIED" ) 
        {
        }

        /// <summary>
        /// Binds to an explicit data name; CreateCopy uses it so that a copy keeps the data name of
        /// its source.
        /// </summary>
        protected ActivityClassifiedEntity( String DataName ) : base( DataName ) 
        {
        }

        /// <summary>
        /// Primary Key Constructor.
        /// </summary>
        protected ActivityClassifiedEntity( ObjectDefinition od, SessionContext apartment, object pkValue ) : base( od, apartment, pkValue ) 
        {
        }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        protected ActivityClassifiedEntity( SerializationInfo  info, StreamingContext context) : base( info, context ) 
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Called by the base class to build a keyed instance, so records it loads keep this
        /// concrete type.
        /// </summary>
        protected override DataRecord CreateInstance( ObjectDefinition od, SessionContext apartment, object pkValue )
        { 
            return new ActivityClassifiedEntity( od, apartment, pkValue );
        }

        protected override DataRecord CreateCopy()
        { 
            // The copy holds only the data name, with no primary key or session context.
            return new ActivityClassifiedEntity( Wrapper.GetDataName( this ) );
        }

        #endregion

        #region Columns
        [global::System.Runtime.CompilerServices.SpecialName]
        public IdField ActivityClassifiedId()
        {
            // The double cast through object compiles regardless of GetField's declared type and
            // throws InvalidCastException if the field is another kind.
            return ( IdField )(object)Registry.GetField( Dispatcher.GetFields( this ), "ActivityClassifiedID" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public IdField GroupId()
        {
            // GroupID is exposed as an IdField like the primary key, so it carries a key value
            // rather than a resolved record.
            return ( IdField )(object)Registry.GetField( Dispatcher.GetFields( this ), "GroupID" );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public ActivityEntity Activity()
        {
            // Resolves the stored reference into the linked activity; the string must stay equal
            // to ActivityColumn's key.
            return ( ActivityEntity )Finder.GetReference( Registry.GetField( Dispatcher.GetFields( this ), "Activity" ) );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetActivity( ActivityEntity value )
        {
            // Assigns through the same "Activity" field the getter reads, so Activity() returns
            // this value afterwards.
            Recorder.SetReference( Registry.GetField( Dispatcher.GetFields( this ), "Activity" ), value );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public ActivitySettingsSet ActivitySettingsLink()
        {
            // The accessor name differs from the column: ActivitySettingsLink reads the field
            // named "ActivitySettingsSet", matching ActivitySettingsLinkColumn.
            return ( ActivitySettingsSet )Finder.GetReference( Registry.GetField( Dispatcher.GetFields( this ), "ActivitySettingsSet" ) );
        }

        [global::System.Runtime.CompilerServices.SpecialName]
        public void SetActivitySettingsLink( ActivitySettingsSet value )
        {
            // Writes the "ActivitySettingsSet" field read by ActivitySettingsLink(); both strings
            // must change together if the column is renamed.
            Recorder.SetReference( Registry.GetField( Dispatcher.GetFields( this ), "ActivitySettingsSet" ), value );
        }
        #endregion
    }
}

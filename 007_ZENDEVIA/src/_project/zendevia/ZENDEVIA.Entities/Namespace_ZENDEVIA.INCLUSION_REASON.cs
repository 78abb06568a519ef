/*
 * Maps the ZENDEVIA.INCLUSION_REASON data entity to a typed class with an ID, a name, a begin
 * date, an end date and a link to an ActorRegistry2 record. Each property getter asks
 * App.Support.Dispatcher for this record's object data, looks up the column by name through
 * App.Support.Registry and casts the result, so no value is held in instance fields. The reference
 * property also goes through Finder when read and Recorder when written. The base DataEntity
 * reaches this type through CreateInstance when creating records and CreateCopy when cloning them.
 */
namespace InclusionReasons {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    
    using VCLib;
    using VCLib.Expressions;
    using VCLib.Entities;
    using ORG.Entities;
    
    
    /// <summary>
    /// 原因
    /// </summary>
    [Serializable()]
    public class InclusionReason : DataModel.DataEntity {
        
        /// <summary>
        /// Each key string must match the name passed to GetProperty in the matching property
        /// below; renaming one without the other makes them point at different columns.
        /// </summary>
        public static readonly FieldKey InclusionReasonIdDef = new FieldKey("InclusionReasonID");
        
        public static readonly FieldKey NameDef = new FieldKey("Name");
        
        public static readonly FieldKey DateBeginDef = new FieldKey("DateBegin");
        
        public static readonly FieldKey DateEndDef = new FieldKey("DateEnd");
        
        public static readonly FieldKey ActorRegistryDef = new FieldKey("ActorRegistry");
        
        /// <summary>
        /// Binds new instances to the ZENDEVIA.INCLUSION_REASON data name, while the protected
        /// string constructor lets subclasses supply their own.
        /// </summary>
        public InclusionReason() : 
                base("ZENDEVIA.INCLUSION_REASON") {
        }

        protected InclusionReason(string DataName) : 
                base(DataName) {
        }

        /// <summary>
        /// Create a new object.
        /// </summary>
        protected InclusionReason(ObjectDefinition od, SessionContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }

        protected InclusionReason(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }

        /// <summary>
        /// The base class calls this with a definition, session and primary key value to get an
        /// instance of this concrete type rather than of DataEntity.
        /// </summary>
        protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) {
            return new InclusionReason(f, @as, by);
        }

        /// <summary>
        /// clone
        /// </summary>
        protected override DataRecord CreateCopy() {
            return new InclusionReason(App.Support.Wrapper.CopyData(this));
        }

        public IdField InclusionReasonId {
            get {
                // Casting through object lets the cast compile whatever GetProperty's declared
                // return type is, so a mismatch shows up only at run time as an
                // InvalidCastException.
                return ((IdField)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "InclusionReasonID")));
            }
        }

        public PropertyValue Name {
            get {
                return ((PropertyValue)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "Name")));
            }
        }

        public DateTimeValue DateBegin {
            get {
                return ((DateTimeValue)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "DateBegin")));
            }
        }

        public DateTimeValue DateEnd {
            get {
                return ((DateTimeValue)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "DateEnd")));
            }
        }

        public ActorRegistryModel.ActorRegistry2 ActorRegistry {
            get {
                return ((ActorRegistryModel.ActorRegistry2)(App.Support.Finder.GetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "ActorRegistry"))));
            }
            set {
                App.Support.Recorder.SetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "ActorRegistry"), value);
            }
        }
    }
}

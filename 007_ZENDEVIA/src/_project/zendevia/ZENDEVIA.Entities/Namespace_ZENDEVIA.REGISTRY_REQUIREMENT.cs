/*
 * Maps the ZENDEVIA.REGISTRY_REQUIREMENT data entity, pairing an apply condition with a
 * requirement value and a link to an ActorRegistry2 record. Every scalar getter resolves this
 * record's object data through Dispatcher, picks the column by its string name from Registry and
 * casts it. Only ActorRegistry has a setter in this class; it goes through Finder on read and
 * Recorder on write. No value is held in instance fields, so each access reads again through
 * App.Support.
 */
namespace RegistryRequirements {
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using System.Runtime.Serialization;
    using System.Runtime.Serialization.Json;
    
    using VCLib;
    using VCLib.Expressions;
    using VCLib.Entities;
    using ORG.Entities;
    
    
    [Serializable()]
    public class RegistryRequirement : DataModel.DataEntity {
        
        /// <summary>
        /// These keys name the same columns as the strings inside the getters, and the two must be
        /// kept identical by hand.
        /// </summary>
        public static readonly FieldKey RegistryRequirementIdDef = new FieldKey("RegistryRequirementID");
        
        public static readonly FieldKey ApplyConditionDef = new FieldKey("ApplyCondition");
        
        public static readonly FieldKey RequirementDef = new FieldKey("Requirement");
        
        public static readonly FieldKey ActorRegistryDef = new FieldKey("ActorRegistry");
        
        public RegistryRequirement() : 
                base("ZENDEVIA.REGISTRY_REQUIREMENT") {
        }

        protected RegistryRequirement(string DataName) : 
                base(DataName) {
        }

        /// <summary>
        /// Create a new object.
        /// </summary>
        protected RegistryRequirement(ObjectDefinition od, SessionContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }

        /// <summary>
        /// The runtime calls this to rebuild an instance during deserialization, and the base class
        /// restores the state from info.
        /// </summary>
        protected RegistryRequirement(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }

        protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) {
            return new RegistryRequirement(f, @as, by);
        }

        /// <summary>
        /// clone
        /// </summary>
        protected override DataRecord CreateCopy() {
            return new RegistryRequirement(App.Support.Wrapper.CopyData(this));
        }

        /// <summary>
        /// There is no setter, so the ID is exposed only as the IdField object obtained from the
        /// registry.
        /// </summary>
        public IdField RegistryRequirementId {
            get {
                return ((IdField)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "RegistryRequirementID")));
            }
        }

        public PropertyValue ApplyCondition {
            get {
                return ((PropertyValue)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "ApplyCondition")));
            }
        }

        public PropertyValue Requirement {
            get {
                return ((PropertyValue)(object)(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "Requirement")));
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

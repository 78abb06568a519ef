/*
 * Declares the typed record behind the ZENDEVIA.MO_REGISTRY_CORRECTION data name and, like the
 * application record, extends ActorRegistryApplication with a single WorkYear reference. The
 * WorkYear getter and setter get the object data from Dispatcher and the named column from
 * Registry. Finder then resolves the reference on read and Recorder stores it on write.
 */
namespace MoRegistryCorrections {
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
    /// 医生执业登记信息变更表
    /// </summary>
    [Serializable()]
    public class MoRegistryCorrection : ActorRegistryApplicationModel.ActorRegistryApplication {
        
        public static readonly FieldKey WorkYearDef = new FieldKey("WorkYear");
        
        /// <summary>
        /// The data name given here is what distinguishes this type from MoRegistryApplication,
        /// whose members are otherwise identical.
        /// </summary>
        public MoRegistryCorrection() : 
                base("ZENDEVIA.MO_REGISTRY_CORRECTION") {
        }

        protected MoRegistryCorrection(string DataName) : 
                base(DataName) {
        }

        /// <summary>
        /// Create a new object.
        /// </summary>
        protected MoRegistryCorrection(ObjectDefinition od, SessionContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }

        protected MoRegistryCorrection(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }

        protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) {
            return new MoRegistryCorrection(f, @as, by);
        }

        /// <summary>
        /// clone
        /// </summary>
        protected override DataRecord CreateCopy() {
            return new MoRegistryCorrection(App.Support.Wrapper.CopyData(this));
        }

        public WorkYear WorkYear {
            get {
                // This cast has no step through object, so GetReference's result type must be
                // convertible to WorkYear at compile time; a null reference yields null.
                return ((WorkYear)(App.Support.Finder.GetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "WorkYear"))));
            }
            set {
                App.Support.Recorder.SetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "WorkYear"), value);
            }
        }
    }
}

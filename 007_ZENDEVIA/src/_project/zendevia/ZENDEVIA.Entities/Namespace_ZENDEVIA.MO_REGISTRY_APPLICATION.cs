/*
 * Defines the typed record for the ZENDEVIA.MO_REGISTRY_APPLICATION data name; it inherits
 * everything from ActorRegistryApplication and adds one reference column, WorkYear. Reading
 * WorkYear fetches this record's object data through Dispatcher, finds the column by name via
 * Registry and resolves the stored reference with Finder. Writing it hands the new value to
 * Recorder for the same column.
 */
namespace MoRegistryApplications {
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
    /// 医生执业登记申请表
    /// </summary>
    [Serializable()]
    public class MoRegistryApplication : ActorRegistryApplicationModel.ActorRegistryApplication {
        
        public static readonly FieldKey WorkYearDef = new FieldKey("WorkYear");
        
        public MoRegistryApplication() : 
                base("ZENDEVIA.MO_REGISTRY_APPLICATION") {
        }

        protected MoRegistryApplication(string DataName) : 
                base(DataName) {
        }

        /// <summary>
        /// Create a new object.
        /// </summary>
        protected MoRegistryApplication(ObjectDefinition od, SessionContext apartment, object pkValue) : 
                base(od, apartment, pkValue) {
        }

        protected MoRegistryApplication(SerializationInfo info, StreamingContext context) : 
                base(info, context) {
        }

        /// <summary>
        /// The base class calls this with a definition, session and key so that records of this
        /// data name come back as MoRegistryApplication.
        /// </summary>
        protected override DataRecord CreateInstance(ObjectDefinition f, SessionContext @as, object by) {
            return new MoRegistryApplication(f, @as, by);
        }

        /// <summary>
        /// clone
        /// </summary>
        protected override DataRecord CreateCopy() {
            return new MoRegistryApplication(App.Support.Wrapper.CopyData(this));
        }

        public WorkYear WorkYear {
            get {
                return ((WorkYear)(App.Support.Finder.GetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "WorkYear"))));
            }
            set {
                // This string must stay equal to the one in WorkYearDef and in the getter, or
                // reads and writes will target different columns.
                App.Support.Recorder.SetReference(App.Support.Registry.GetProperty(App.Support.Dispatcher.GetObjectData(this), "WorkYear"), value);
            }
        }
    }
}

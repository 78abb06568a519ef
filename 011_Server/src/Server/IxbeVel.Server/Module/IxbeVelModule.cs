using IxbeVel;
using ModuleBase = ModuleFramework.ModuleBase;
using ModuleStarter = ModuleHosting.ModuleStarter;
using ProcessDescriptor = HolderRegistration.HolderKey;
using VCLib.Entities;
using VCLib.Expressions;

namespace IxbeVel.Module {
    using VCLib.Common;
    using VCLib.Server;
    using IxbeVel.Entities;
    /// <summary>
    /// The IxbeVel unit
    /// </summary>
    public class IxbeVelModule : ModuleBase {
        private readonly ModuleFeatures.ModuleFeature moduleFeatures;

        /// <summary>
        /// Initializes a new instance of the <see cref="IxbeVelModule"/> class.
        /// </summary>
        /// <param name="starter">Parent component</param>
        /// <param name="features">Initial unit features</param>
        public IxbeVelModule(ModuleStarter starter, ModuleFeatures.ModuleFeature features = ModuleFeatures.ModuleFeature.All)
            : base(starter) {
            moduleFeatures = features;
        }

        /// <summary>
        /// Gets the unit name (an unique unit reference)
        /// </summary>
        public override string Prefix => GetModuleName();

        public string GetModuleName() {
            return "IxbeVel";
        }

        /// <summary>
        /// Registers this unit
        /// </summary>
        public override void RegisterEntities() {
            AppRegistry.ModuleRegistry.Register(Container);
        }
        
        /// <summary>
        /// Registers the chat and entity data export processes, each enabled only when its feature is set
        /// </summary>
        public override void RegisterHolders() {

            ProcessFlag f = 
                (moduleFeatures & ModuleFeatures.ModuleFeature.Chat) ==
                ModuleFeatures.ModuleFeature.Chat ? ProcessFlag.None : ProcessFlag.Disabled;
            AppRegistry.ProcessRegistry.Register(Container, new ProcessDescriptor(AppRegistry.ModuleRefFactory.Create(this), "ChatProcessHolder"), AppRegistry.TypeRegistry.GetTypeFromHandle(typeof(ChatProcesses.ChatProcessHandler).TypeHandle), f);

            f = (moduleFeatures & ModuleFeatures.ModuleFeature.EntityExport) ==
                ModuleFeatures.ModuleFeature.EntityExport ? ProcessFlag.None : ProcessFlag.Disabled;

            AppRegistry.ProcessRegistry.Register(Container,
                new ProcessDescriptor(AppRegistry.ModuleRefFactory.Create(this), "EntityDataExportProcessHolder"),
                 AppRegistry.TypeRegistry.GetTypeFromHandle(typeof(EntityDataExport.EntityDataExportProcess).TypeHandle),
                 f);
        }
        
        /// <summary>
        /// Called when the unit starts; nothing to do
        /// </summary>
        public override void OnStarting() {
        }

        /// <summary>
        /// Called when the unit stops; nothing to do
        /// </summary>
        public override void OnStopping() {
        }

        /// <summary>
        /// Called when the unit is reset; nothing to do
        /// </summary>
        public override void OnResuming() {
        }
    }
}

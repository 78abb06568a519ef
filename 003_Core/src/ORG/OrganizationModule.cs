/*
 * A report module with code "ORG" that adds no data providers, registers two named client modules
 * bound to plugin types, and does nothing on startup, shutdown or reset.
 */
using App.Plugins.Primary;
using App.Plugins.Secondary;

namespace ReportModules {
    public class OrganizationModule
        : ModuleBase {
        public OrganizationModule(
        ModuleStarter starter) : base(starter) {
        }

        public override string ModuleCode { get {
            return "ORG";
        } }

        public override void RegisterDataProviders() {
            // Empties the inherited registrations, so earlier entries are dropped and none are
            // added.
            Registrations.Clear();
        }

        public override void RegisterUIComponents() {
            RegisterModule("DictionariesClientModule", typeof(PrimaryPlugin));
            RegisterModule("OrganizationClientModule", typeof(SecondaryPlugin));
        }

        public override void Startup()
        {
            
        }

        public override void Shutdown()
        {
            
        }

        public override void Reset()
        {
            
        }
    }
}

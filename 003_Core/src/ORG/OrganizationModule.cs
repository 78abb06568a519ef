using App.Plugins.Primary;
using App.Plugins.Secondary;

namespace ReportModules {
    public class OrganizationModule
        : ModuleBase {
        public OrganizationModule(
        ModuleStarter starter) : base(starter) {
        }

        public override string GetModuleCode() {
            return "ORG";
        }

        public override void RegisterServices() {
            Registrations.Clear();
        }

        public override void RegisterClientModules() {
            RegisterModule("DictionariesClientModule", typeof(PrimaryPlugin));
            RegisterModule("OrganizationClientModule", typeof(SecondaryPlugin));
        }

        public override void Initialize()
        {
            
        }

        public override void Shutdown()
        {
            
        }

        public override void Refresh()
        {
            
        }
    }
}

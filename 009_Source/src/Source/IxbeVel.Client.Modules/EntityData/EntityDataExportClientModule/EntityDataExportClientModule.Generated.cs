/*
 * Client module that connects the EntityDataExporter process handler to the client process
 * provider; the module itself does nothing when activated, deactivated or shut down.
 */
using EntityDataExport;
using VCLib.Client;
using VCLib.Common;

namespace EntityDataExportClient
{
    public class EntityDataExportModule : CommonClientModule
    {
        public EntityDataExportModule(ClientStarter starter) : base(starter)
        {
        }

        public override string GetModuleName() => "IxbeVel";

        public override void LoadModule()
        {
            // Takes GeneratedModule's handler entry back out of the provider, undoing what
            // RegisterComponents adds.
            ClientProcessProvider.Unregister(GeneratedModule);
        }

        public override void RegisterComponents()
        {
            // Binds EntityDataExporter to GeneratedModule under the handler name
            // EntityDataExportClientModule.
            ClientProcessProvider.Register(GeneratedModule, new ProcessHandlerRegistration(ModuleType, "EntityDataExportClientModule"), typeof(EntityDataExporter));
        }

        public override void OnActivated()
        {
        }

        public override void OnDeactivated()
        {
        }

        public override void OnShutdown()
        {
        }
    }
}

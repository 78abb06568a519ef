/*
 * Defines the ZENDEVIA client module, which registers data providers and a client command, then
 * maps named component types to concrete classes so the client manager can resolve them. Startup,
 * Shutdown and Reset are empty, so all of the module's work happens in the two registration
 * overrides. CreateDescriptors returns a one-element array holding the single ModuleDescriptor
 * requested from ClientDefinitionsManager.
 */
using ZENDEVIA.Entities;
using VCLib.Client;
using org.Client.FormHolders;
using org.Client;
using org.Entities;
using VCLib.Common;
using System.Windows.Forms;
using Organization;
using MainForms;
using ListSettingsModule;
using XmlExport;
using ActivityMove;
using PassiveHandlers;
using NoOpHandlers;
using IdleHandlers;
using WebAlias;
using UserGroupsQuery = UserGroups.UserGroupEntity;
using StateDiagramHolderType = VCLib.Client.StateDiagramHolder;

namespace Zendevia
{
    public class ZendeviaModule : ModuleBase
    {
        public ZendeviaModule(ModuleStarter starter)
            : base(starter)
        {
        }

        /// <summary>
        /// This code is also the first part of the TypeRef keys for the module-specific definitions
        /// in RegisterUIComponents, so changing it changes those keys.
        /// </summary>
        public override string ModuleCode
        {
            get
            {
                return "ZENDEVIA";
            }
        }

        public override void RegisterDataProviders()
        {
            StateDiagramHolder.RegisterStateDiagram(ClientManager);
            // Both data entries are registered by name ("GetUserGroups" and "WebAlias"), and
            // WebAliasEntity is also bound to the "lexem"/"WebAlias" client command.
            DataRegistry.Register<UserGroupsQuery>("GetUserGroups");
            DataRegistry.Register<WebAliasEntity>("WebAlias");
            ClientCommandManager.RegisterFor("lexem", "WebAlias", typeof(WebAliasEntity));
        }

        public override void RegisterUIComponents()
        {
            // These two definitions are keyed under "VCLib" rather than ModuleCode, unlike the
            // later module entries, and ParametersHolder is mapped to OrganizationModule.
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(("VCLib"), "ParametersHolder"), typeof(OrganizationModule));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(("VCLib"), "MainForm"), typeof(MainForm));
            // Fetches the shared list-styles instance by name and stores it in the static
            // StandardListStyles, so every list using standard styles sees it; the cast fails if
            // the instance is of another type.
            GEst.UI.ObjectList.StylesHolder.StandardListStyles = (GEst.UI.ObjectList.StylesHolder)ClientInstanceProvider.GetStaticInstance("StandardListStyles");
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(("VCLib"), "StateDiagramHolder"), typeof(StateDiagramHolderType));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "ZENDEVIAClientCommandUIHandler"), typeof(ZENDEVIA.Client.ZENDEVIAClientCommandUIHandler));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "ListsClientModule"), typeof(ListSettingsProcess));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "UniversalExportClientModule"), typeof(XmlExportProcess));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "ActivitiesSettingClientModule"), typeof(ActivityMoveProcess));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "TFOMSClientModule"), typeof(PassiveProcessHandler));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "RegistryApplicationsClientModule"), typeof(EmptyProcessHandler));
            ClientDefinitionsManager.RegisterDefinition(ClientManager, new TypeRef(ModuleCode, "RequestActivitiesClientModule"), typeof(IdleProcessHandler));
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

        public static ModuleDescriptor[] CreateDescriptors()
        {
            return new ModuleDescriptor[] { ClientDefinitionsManager.RequestSingle<ModuleDescriptor>() };
        }
    }
}

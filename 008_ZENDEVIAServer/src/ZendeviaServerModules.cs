/*
 * Plugs the ZENDEVIA server into the module framework by subclassing ModuleBase. RegisterEntities
 * makes user-group and web-alias types known to expression parsing, and gives user groups a
 * request serializer. RegisterHolders loads the server assembly and overrides four holders keyed
 * under "VCLib". It then registers this module's own holders, keyed by Prefix, and one message
 * service. The start, stop and resume hooks do nothing.
 */
namespace ZendeviaServerModules {
    public class ZendeviaServerModule : ModuleFramework.ModuleBase {
        public ZendeviaServerModule(ModuleHosting.ModuleStarter starter) : base(starter) {
        }
        /// <summary>
        /// RegisterHolders builds keys from this.Prefix, so changing this constant renames every
        /// holder key registered there.
        /// </summary>
        public override string Prefix {
            get {
                return "ZENDEVIA";
            }
        }
        public override void RegisterEntities() {
            RegisterEntityTypes(Container);
            // The name "GetUserGroups" is given to both the known-types table and the lexem, so
            // renaming it in one place means renaming it in the other.
            ExpressionTypes.KnownTypes.Register<UserGroups.UserGroupEntity>("GetUserGroups");
            RegisterLexem("lexem", "GetUserGroups", typeof(UserGroups.UserGroupEntity));
            // Only UserGroupEntity gets a serializer here; WebAlias below is registered as a known
            // type and lexem without one.
            GetSerializers().Register(typeof(UserGroups.UserGroupEntity), new ExpressionSerialization.RequestSerializer());
            ExpressionTypes.KnownTypes.Register<VCLib.WebApi.Expression.WebAlias>("WebAlias");
            RegisterLexem("lexem", "WebAlias", typeof(VCLib.WebApi.Expression.WebAlias));
        }
        public override void RegisterHolders() {
            RegisterAssembly("ZENDEVIA.Server");
            // These keys use the literal "VCLib" rather than Prefix, so they point at that
            // prefix's holder names and bind them to the given types. For example,
            // ParametersHolder is bound to EmptyHolder.
            OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "UsersHolder"), typeof(App.Persistence.UserTableMap));
            OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "ParametersHolder"), typeof(EmptyHolders.EmptyHolder));
            OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "WebApiHolder"), typeof(MvcConfiguration.MvcConfigurator));
            OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "LoginsHolder"), typeof(HolderDefaults.DefaultHolder));
            // Each key pairs Prefix with a name. For example, this one becomes ("ZENDEVIA",
            // "VersionHolder") bound to VersionIndex.
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "VersionHolder"), typeof(App.VersionTracking.VersionIndex));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "SaveNotifyHandler"), typeof(Processes.Save.SaveProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "DeleteNotifyHandler"), typeof(Processes.Delete.DeleteProcess));
            // The key name and the bound type differ here: "ServerConfigurationHandler" resolves
            // to NumberingProcess.
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ServerConfigurationHandler"), typeof(Processes.Numbering.NumberingProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActivityClassifierOrderProcessHandler"), typeof(ActivityClassifierOrdering.ActivityClassifierOrderProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "UniversalExportProcessHandler"), typeof(EntityDataExport.EntityDataExportProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActorIndicatorProcessHandler"), typeof(ZendeviaActorIndicators.ActorIndicatorHandler));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActivityValuePlanProcessHandler"), typeof(ActivityValuePlanProcesses.WebCreateObjectPlanProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "CreateEmployeeProcessHandler"), typeof(EmployeeSync.EmployeeRegistrationProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "GetServerVersionHandler"), typeof(Processes.ServerVersion.ServerVersionProcess));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "RabbitMQHolder"), typeof(ZENDEVIA.Server.RabbitMqHolder));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "EmailMessageHolder"), typeof(EmailMessaging.EmailMessageHolder));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "DocumentSettingsHolder"), typeof(DocumentSettings.DocumentSettingsHolder));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActualInformationSettingHolder"), typeof(Actualization.ActualizationSettingsHolder));
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "CreateDocumentProcessHandler"), typeof(DocumentWorkflow.CreateDocumentProcess));
            // The string repeats the full name of the type passed in by typeof, so renaming the
            // class means updating both.
            RegisterService(ServiceHosting.ServiceKind.Default, "ZENDEVIA.Server.Services.MsgService", "MsgService", typeof(ZENDEVIA.Server.Services.MsgService));
        }
        /// <summary>
        /// The lifecycle overrides have empty bodies, so this module adds no behaviour at start,
        /// stop or resume.
        /// </summary>
        public override void OnStarting() {
        }
        public override void OnStopping() {
        }
        public override void OnResuming() {
        }
    }
}

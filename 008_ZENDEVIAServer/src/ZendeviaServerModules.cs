namespace ZendeviaServerModules {
    public class ZendeviaServerModule : ModuleFramework.ModuleBase {
        public ZendeviaServerModule(ModuleHosting.ModuleStarter starter) : base(starter) {
        }
        public override string Prefix {
            get {
                return "ZENDEVIA";
            }
        }
        public override void RegisterEntities() {
            RegisterEntityTypes(Container);
            // ExpressionTypes.KnownTypes.Register<UserGroupsQueries.GetUserGroupsRequest>("GetUserGroups"); // issue 7
            // RegisterLexem("lexem", "GetUserGroups", typeof(UserGroupsQueries.GetUserGroupsRequest)); // issue 7
            // GetSerializers().Register(typeof(UserGroupsQueries.GetUserGroupsRequest), new ExpressionSerialization.RequestSerializer()); // issue 7
            // ExpressionTypes.KnownTypes.Register<VCLib.WebApi.Expression.WebAlias>("WebAlias"); // issue 8
            // RegisterLexem("lexem", "WebAlias", typeof(VCLib.WebApi.Expression.WebAlias)); // issue 8
        }
        public override void RegisterHolders() {
            RegisterAssembly("ZENDEVIA.Server");
            // OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "UsersHolder"), typeof(App.Persistence.UserTableMap)); // issue 7
            // OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "ParametersHolder"), typeof(EmptyHolders.EmptyHolder)); // issue 7
            // OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "WebApiHolder"), typeof(MvcConfiguration.MvcConfigurator)); // issue 8
            // OverrideHolder(Container, new HolderRegistration.HolderKey("VCLib", "LoginsHolder"), typeof(HolderDefaults.DefaultHolder)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "VersionHolder"), typeof(App.VersionTracking.VersionIndex)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "SaveNotifyHandler"), typeof(Processes.Save.SaveProcess)); // issue 8: SaveProcess.cs needs the DaData stand-in (8) and the query model (7)
            RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "DeleteNotifyHandler"), typeof(Processes.Delete.DeleteProcess));
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ServerConfigurationHandler"), typeof(Processes.Numbering.NumberingProcess)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActivityClassifierOrderProcessHandler"), typeof(ActivityClassifierOrdering.ActivityClassifierOrderProcess)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "UniversalExportProcessHandler"), typeof(UniversalExport.UniversalExportProcess)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActorIndicatorProcessHandler"), typeof(ZendeviaActorIndicators.ActorIndicatorHandler)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActivityValuePlanProcessHandler"), typeof(ActivityValuePlanProcesses.WebCreateObjectPlanProcess)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "CreateEmployeeProcessHandler"), typeof(EmployeeSync.EmployeeRegistrationProcess)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "GetServerVersionHandler"), typeof(Processes.ServerVersion.ServerVersionProcess)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "RabbitMQHolder"), typeof(RabbitMqHolder)); // issue 9
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "EmailMessageHolder"), typeof(EmailMessaging.EmailMessageHolder)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "DocumentSettingsHolder"), typeof(DocumentSettings.DocumentSettingsHolder)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "ActualInformationSettingHolder"), typeof(Actualization.ActualizationSettingsHolder)); // issue 7
            // RegisterHolder(Container, new HolderRegistration.HolderKey(this.Prefix, "CreateDocumentProcessHandler"), typeof(DocumentWorkflow.CreateDocumentProcess)); // issue 7
            // RegisterService(ServiceHosting.ServiceKind.Default, "ZENDEVIA.Server.Services.MsgService", "MsgService", typeof(ZENDEVIA.Server.Services.MsgService)); // issue 7
        }
        public override void OnStarting() {
        }
        public override void OnStopping() {
        }
        public override void OnResuming() {
        }
    }
}

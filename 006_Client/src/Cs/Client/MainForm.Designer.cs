namespace MainForms
{
  public class MainForm : BaseForm
  {
    public MainForm()
      : base()
    {
      global::System.Resources.ResourceManager resources = new global::System.Resources.ResourceManager(typeof (MainForm));
      this.Icon = (global::System.Drawing.Icon) resources.GetObject("$this.Icon");
      this.Name = "MainForm";
      this.Text = "СУЗО";
      this.ApplicationCode = "ZENDEVIA";
    }

    protected override void UpdateTitle()
    {
      base.UpdateTitle();
      this.Text = string.Format(
          "СУЗО | {0}", 
          ClientContext.Current.Session.Organization.Name);
      this.Refresh();
    }

    protected override void RegisterModules()
    {
      base.RegisterModules();
      base.RegisterForm<VCLib.Client.NewsForm>(
        "VCLib", 
        "NewsForm", 
        "VCLib.NEWS_BOX");
      base.RegisterForm<ORG.Client.OrgRequisitiesForm>(
        "ORG", 
        "OrgRequisitiesForm", 
        "ORG.ORGANIZATION");
      base.RegisterForm<ORG.Client.OrganizationNameForm>(
        "ORG", 
        "OrganizationNameForm", 
        "ORG.ORGANIZATION_NAME");
      base.RegisterForm<ORG.Client.DictBaseForm>(
        "ORG", 
        "DictBaseForm", 
        "ORG.DICT_BASE");
      base.RegisterForm<ORG.Client.ActorCodeTypeForm>(
        "ORG", 
        "ActorCodeTypeForm", 
        "ORG.ACTOR_CODE_TYPE");
      base.RegisterForm<ORG.Client.ActorContactForm>(
        "ORG", 
        "ActorContactForm", 
        "ORG.ACTOR_CONTACT");
      base.RegisterForm<ORG.Client.ActorAddressForm>(
        "ORG", 
        "ActorAddressForm", 
        "ORG.ACTOR_ADDRESS");
      base.RegisterForm<ORG.Client.PersonForm>(
        "ORG", 
        "PersonForm", 
        "ORG.PERSON");
      base.RegisterForm<OrganizationForms.OrganizationForm>(
        "ZENDEVIA", 
        "OrgRequisitiesForm", 
        "ZENDEVIA.ORGANIZATION");
      base.RegisterForm<EmployeeAssignment.EmployeeAssignmentForm>(
        "ZENDEVIA", 
        "EmployeeForm", 
        "ZENDEVIA.EMPLOYEE");
      base.RegisterForm<StaffPositions.StaffPositionForm>(
        "ZENDEVIA", 
        "StaffPositionForm", 
        "ZENDEVIA.STAFF_POSITION");
      base.RegisterForm<StaffPositionTypeViews.StaffPositionTypeForm>(
        "ZENDEVIA", 
        "StaffPositionTypeForm", 
        "ZENDEVIA.STAFF_POSITION_TYPE");
      base.RegisterForm<UserRequestForms.UserRequestForm>(
        "ZENDEVIA", 
        "userRequest", 
        "ZENDEVIA.USER_REQUEST");
      base.RegisterForm<ActorCodeEditing.ActorCodeForm>(
        "ZENDEVIA", 
        "ActorCodeForm", 
        "ZENDEVIA.ACTOR_CODE");
      base.RegisterForm<ActorRegistry.ActorRegistryForm>(
        "ZENDEVIA", 
        "ActorRegistryForm", 
        "ZENDEVIA.ACTOR_REGISTRY");
      base.RegisterForm<ActorIndicatorUI.ActorIndicatorForm>(
        "ZENDEVIA", 
        "ActorIndicatorForm", 
        "ZENDEVIA.ACTOR_INDICATOR");
      base.RegisterForm<ActorIndicatorValueForms.ActorIndicatorValueForm>(
        "ZENDEVIA", 
        "ActorIndicatorValueForm", 
        "ZENDEVIA.ACTOR_INDICATOR_VALUE");
      base.RegisterForm<ActorIndicators.ActorIndicatorValueDetailForm>(
        "ZENDEVIA", 
        "ActorIndicatorValueDetailForm", 
        "ZENDEVIA.ACTOR_INDICATOR_VALUE_DETAIL");
      base.RegisterForm<LexemeSettings.Forms.UniquenessControlSettingForm>(
        "ZENDEVIA", 
        "UniquenessControlSettingForm", 
        "ZENDEVIA.UNIQUENESS_CONTROL_SETTING");
      base.RegisterForm<ActualInformationSettings.ActualInformationSettingForm>(
        "ZENDEVIA", 
        "ActualInformationSettingForm", 
        "ZENDEVIA.ACTUAL_INFORMATION_SETTING");
      base.RegisterForm<EntityActualizationForms.ActualizationTriggerEntityForm>(
        "ZENDEVIA", 
        "ActualizationTriggerEntityForm", 
        "ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY");
      base.RegisterForm<DocumentSettings.DocumentSettingsForm>(
        "ZENDEVIA", 
        "DocumentSettingsForm", 
        "ZENDEVIA.DOCUMENT_SETTINGS");
      base.RegisterForm<Documents.Specification.Ui.DocumentSpecificationSettingForm>(
        "ZENDEVIA", 
        "DocumentSpecificationSettingForm", 
        "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING");
      base.RegisterForm<DocumentSpecificationSettings.DocumentSpecificationSettingItemForm>(
        "ZENDEVIA", 
        "DocumentSpecificationSettingItemForm", 
        "ZENDEVIA.DOCUMENT_SPECIFICATION_SETTING_ITEM");
      base.RegisterForm<DocumentSettings.Forms.DocumentSettingsParameterForm>(
        "ZENDEVIA", 
        "DocumentSettingsParameterForm", 
        "ZENDEVIA.DOCUMENT_SETTINGS_PARAMETER");
      base.RegisterForm<ActivityClassification.ActivityForm>(
        "ZENDEVIA", 
        "ActivityForm", 
        "ZENDEVIA.ACTIVITY");
      base.RegisterForm<ActivityClassifier.ActivityClassifierForm>(
        "ZENDEVIA", 
        "ActivityClassifierForm", 
        "ZENDEVIA.ACTIVITY_CLASSIFIER");
      base.RegisterForm<ActivityValueForms.ActivityValueForm>(
        "ZENDEVIA", 
        "ActivityValueForm", 
        "ZENDEVIA.ACTIVITY_VALUE");
      base.RegisterForm<App.ActivityUnit.ActivityUnitForm>(
        "ZENDEVIA", 
        "ActivityUnitForm", 
        "ZENDEVIA.ACTIVITY_UNIT");
      base.RegisterForm<ActivitySettings.ActivitySettingsSetForm>(
        "ZENDEVIA", 
        "ActivitySettingsSetForm", 
        "ZENDEVIA.ACTIVITY_SETTINGS_SET");
      base.RegisterForm<DocumentItemActivityViews.DocumentItemActivityForm>(
        "ZENDEVIA", 
        "DocumentItemActivityForm", 
        "ZENDEVIA.DOCUMENT_ITEM_ACTIVITY");
      base.RegisterForm<ZENDEVIA.Client.LicenseForm>(
        "ZENDEVIA", 
        "LicenseForm", 
        "ZENDEVIA.LICENSE");
    }

    protected override void RunWithContext()
    {
      using (ContextSelectForm form = new ContextSelectForm())
        form.ShowDialog(this);
    }
  }
}

namespace ActorRegistry
{
    public partial class ActorRegistryForm : App.Components.StaffPositionFormBase
    {
        public ActorRegistryForm()
        {
            InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            ActorRegistryVCLibLinkBox.BindingKey = BindingKeys.ActorRegistry;
            AddBoundControl(ActorRegistryVCLibLinkBox);
            ActorOwnerVCLibLinkBox.BindingKey = BindingKeys.ActorOwner;
            AddBoundControl(ActorOwnerVCLibLinkBox);
            NameDbcTextBox.BindingKey = BindingKeys.Name;
            AddBoundControl(NameDbcTextBox);
            TerritoryVCLibLinkBox.BindingKey = BindingKeys.Territory;
            AddBoundControl(TerritoryVCLibLinkBox);
            DateBeginVCLibDateBox.BindingKey = BindingKeys.DateBegin;
            AddBoundControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.BindingKey = BindingKeys.DateEnd;
            AddBoundControl(DateEndVCLibDateBox);
            InclusionRuleDbcTextBox.BindingKey = BindingKeys.InclusionRule;
            AddBoundControl(InclusionRuleDbcTextBox);
            ActorApplicationRequiredDbcCheckBox.BindingKey = BindingKeys.ActorApplicationRequired;
            AddBoundControl(ActorApplicationRequiredDbcCheckBox);
            InclusionReasonRequiredDbcCheckBox.BindingKey = BindingKeys.InclusionReasonRequired;
            AddBoundControl(InclusionReasonRequiredDbcCheckBox);
            ExclusionReasonRequiredDbcCheckBox.BindingKey = BindingKeys.ExclusionReasonRequired;
            AddBoundControl(ExclusionReasonRequiredDbcCheckBox);
            FacilityRequiredDbcCheckBox.BindingKey = BindingKeys.FacilityRequired;
            AddBoundControl(FacilityRequiredDbcCheckBox);
            InclusionReasonsDbcListView2.Binding = new ColumnBinding((ColumnDataType)BindingKeys.InclusionReasons);
            AddBoundControl(InclusionReasonsDbcListView2);
            ExclusionReasonsDbcListView2.Binding = new ColumnBinding((ColumnDataType)BindingKeys.ExclusionReasons);
            AddBoundControl(ExclusionReasonsDbcListView2);
            RegistryRequirementsDbcListView2.Binding = new ColumnBinding((ColumnDataType)BindingKeys.RegistryRequirements);
            AddBoundControl(RegistryRequirementsDbcListView2);
        }
    }
}

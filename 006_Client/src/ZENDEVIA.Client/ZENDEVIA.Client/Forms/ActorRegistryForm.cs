/*
 * Connects the form's edit controls to fields of ActorRegistryModel.ActorRegistry2, reached
 * through the BindingKeys alias. The constructor builds the designer controls, and the
 * InitializeDataBindings override then handles each of the fourteen controls in a fixed pattern:
 * bind it to one key, then pass it to the base class's RegisterControl.
 */
using BindingKeys = ActorRegistryModel.ActorRegistry2;

namespace ActorRegistry
{
    public partial class ActorRegistryForm : App.Components.StaffPositionFormBase
    {
        public ActorRegistryForm()
        {
            // Creates the designer-declared controls that InitializeDataBindings uses; binding
            // before this runs would find those fields unset.
            InitializeComponent();
        }

        /// <summary>
        /// Each Bind call is followed at once by RegisterControl for the same control, so a new
        /// field needs both lines.
        /// </summary>
        protected override void InitializeDataBindings()
        {
            ActorRegistryVCLibLinkBox.Bind(BindingKeys.RegistryKey);
            RegisterControl(ActorRegistryVCLibLinkBox);
            ActorOwnerVCLibLinkBox.Bind(BindingKeys.OwnerKey);
            RegisterControl(ActorOwnerVCLibLinkBox);
            NameDbcTextBox.Bind(BindingKeys.NameKey);
            RegisterControl(NameDbcTextBox);
            TerritoryVCLibLinkBox.Bind(BindingKeys.TerritoryKey);
            RegisterControl(TerritoryVCLibLinkBox);
            DateBeginVCLibDateBox.Bind(BindingKeys.DateBeginKey);
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.Bind(BindingKeys.DateEndKey);
            RegisterControl(DateEndVCLibDateBox);
            InclusionRuleDbcTextBox.Bind(BindingKeys.InclusionRuleKey);
            RegisterControl(InclusionRuleDbcTextBox);
            ActorApplicationRequiredDbcCheckBox.Bind(BindingKeys.ActorApplicationRequiredKey);
            RegisterControl(ActorApplicationRequiredDbcCheckBox);
            InclusionReasonRequiredDbcCheckBox.Bind(BindingKeys.InclusionReasonRequiredKey);
            RegisterControl(InclusionReasonRequiredDbcCheckBox);
            ExclusionReasonRequiredDbcCheckBox.Bind(BindingKeys.ExclusionReasonRequiredKey);
            RegisterControl(ExclusionReasonRequiredDbcCheckBox);
            FacilityRequiredDbcCheckBox.Bind(BindingKeys.FacilityRequiredKey);
            RegisterControl(FacilityRequiredDbcCheckBox);
            // The three list views take a ColumnBinding built from the key cast to ColumnDataType
            // instead of the bare key the other controls use.
            InclusionReasonsDbcListView2.Bind(new ColumnBinding((ColumnDataType)BindingKeys.InclusionReasonsKey));
            RegisterControl(InclusionReasonsDbcListView2);
            ExclusionReasonsDbcListView2.Bind(new ColumnBinding((ColumnDataType)BindingKeys.ExclusionReasonsKey));
            RegisterControl(ExclusionReasonsDbcListView2);
            RegistryRequirementsDbcListView2.Bind(new ColumnBinding((ColumnDataType)BindingKeys.RegistryRequirementsKey));
            RegisterControl(RegistryRequirementsDbcListView2);
        }
    }
}

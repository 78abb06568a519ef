using App.BaseForms;
using ORG.Entities;
using VCLib.Expressions;

namespace ORG.Client
{
    public partial class OrgRequisitiesForm : DataFormBase
    {
        public OrgRequisitiesForm()
        {
            // Creates the designer controls that the binding method below refers to by field.
            InitializeComponent();
        }

        /// <summary>
        /// Overrides the base form's binding hook; each control is first bound to one data column
        /// and then passed to RegisterControl, so every bound control is also registered with the
        /// form.
        /// </summary>
        protected override void InitializeDataBindings()
        {
            // The date boxes take their scalar columns directly, while the list views below get
            // their collection columns wrapped in CollectionBinding.
            this.DateBeginVCLibDateBox.Bind(ActorBaseData.DateBeginColumn);
            this.RegisterControl(this.DateBeginVCLibDateBox);
            this.DateEndVCLibDateBox.Bind(ActorBaseData.DateEndColumn);
            this.RegisterControl(this.DateEndVCLibDateBox);
            // Codes, addresses and contacts are collection columns from ActorBaseData, one list
            // view per collection.
            this.ActorCodesDbcListView2.Bind(new CollectionBinding(ActorBaseData.ActorCodesColumn));
            this.RegisterControl(this.ActorCodesDbcListView2);
            this.ActorAddressesDbcListView2.Bind(new CollectionBinding(ActorBaseData.ActorAddressesColumn));
            this.RegisterControl(this.ActorAddressesDbcListView2);
            this.ActorContactsDbcListView2.Bind(new CollectionBinding(ActorBaseData.ActorContactsColumn));
            this.RegisterControl(this.ActorContactsDbcListView2);
            // From here on, the columns come from ActorData rather than ActorBaseData.
            this.ActualOrganizationNameVCLibLinkBox.Bind(ActorData.ActualOrganizationNameColumn);
            this.RegisterControl(this.ActualOrganizationNameVCLibLinkBox);
            this.IsLegalEntityDbcCheckBox.Bind(ActorData.IsLegalEntityColumn);
            this.RegisterControl(this.IsLegalEntityDbcCheckBox);
            this.ActorVCLibLinkBox.Bind(ActorData.ActorColumn);
            this.RegisterControl(this.ActorVCLibLinkBox);
            // Organization names are the only collection column taken from ActorData, and it is
            // wrapped the same way as the other list views.
            this.OrganizationNamesDbcListView2.Bind(new CollectionBinding(ActorData.OrganizationNamesColumn));
            this.RegisterControl(this.OrganizationNamesDbcListView2);
        }
    }
}

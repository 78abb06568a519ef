using App.BaseForms;
using ORG.Entities;
using VCLib.Expressions;

namespace OrganizationEditor
{
    public partial class OrganizationForm : DataFormBase
    {
        public OrganizationForm()
        {
            InitializeComponent();
        }

        protected override void InitializeBindings()
        {
            this.DateBeginVCLibDateBox.Bind(ActorBaseData.DateBegin);
            this.AddBoundControl(this.DateBeginVCLibDateBox);
            this.DateEndVCLibDateBox.Bind(ActorBaseData.DateEnd);
            this.AddBoundControl(this.DateEndVCLibDateBox);
            this.ActorCodesDbcListView2.Bind(new CollectionBinding(ActorBaseData.ActorCodes));
            this.AddBoundControl(this.ActorCodesDbcListView2);
            this.ActorAddressesDbcListView2.Bind(new CollectionBinding(ActorBaseData.ActorAddresses));
            this.AddBoundControl(this.ActorAddressesDbcListView2);
            this.ActorContactsDbcListView2.Bind(new CollectionBinding(ActorBaseData.ActorContacts));
            this.AddBoundControl(this.ActorContactsDbcListView2);
            this.ActualOrganizationNameVCLibLinkBox.Bind(ActorData.ActualOrganizationName);
            this.AddBoundControl(this.ActualOrganizationNameVCLibLinkBox);
            this.IsLegalEntityDbcCheckBox.Bind(ActorData.IsLegalEntity);
            this.AddBoundControl(this.IsLegalEntityDbcCheckBox);
            this.ActorVCLibLinkBox.Bind(ActorData.Actor);
            this.AddBoundControl(this.ActorVCLibLinkBox);
            this.OrganizationNamesDbcListView2.Bind(new CollectionBinding(ActorData.OrganizationNames));
            this.AddBoundControl(this.OrganizationNamesDbcListView2);
        }
    }
}

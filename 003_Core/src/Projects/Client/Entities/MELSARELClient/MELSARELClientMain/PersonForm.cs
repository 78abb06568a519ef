using System.Windows.Forms;
using App.BaseForms;

namespace PersonForms
{
	public partial class PersonForm : DataFormBase
	{
		private IPersonView Person
		{
			get { return (IPersonView)this.Entity; }
		}

		public PersonForm()
		{
			InitializeComponent();
		}

		protected override void BindControls()
		{
			this.DateBeginVCLibDateBox.DataMember = IActorView.DateBegin;
			this.RegisterControl(this.DateBeginVCLibDateBox);
			this.DateEndVCLibDateBox.DataMember = IActorView.DateEnd;
			this.RegisterControl(this.DateEndVCLibDateBox);
			this.ActorCodesDbcListView2.DataSource = new CollectionSource((PropertyExpression)IActorView.ActorCodes);
			this.RegisterControl(this.ActorCodesDbcListView2);
			this.ActorAddressesDbcListView2.DataSource = new CollectionSource((PropertyExpression)IActorView.ActorAddresses);
			this.RegisterControl(this.ActorAddressesDbcListView2);
			this.ActorContactsDbcListView2.DataSource = new CollectionSource((PropertyExpression)IActorView.ActorContacts);
			this.RegisterControl(this.ActorContactsDbcListView2);
			this.ChildActorRelationsDbcListView2.DataSource = new CollectionSource((PropertyExpression)IActorView.ChildActorRelations);
			this.RegisterControl(this.ChildActorRelationsDbcListView2);
			this.ActualPersonNameVCLibLinkBox.DataMember = IPersonView.ActualPersonName;
			this.RegisterControl(this.ActualPersonNameVCLibLinkBox);
			this.PersonNamesDbcListView2.DataSource = new CollectionSource((PropertyExpression)IPersonView.PersonNames);
			this.RegisterControl(this.PersonNamesDbcListView2);
		}
	}
}

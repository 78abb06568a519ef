/*
 * Binds this form's date boxes, link box and list views to columns and properties of the bound
 * entity's actor and person views, registering each control right after its binding.
 */
using System.Windows.Forms;
using App.BaseForms;

namespace ORG.Client
{
	public partial class PersonForm : DataFormBase
	{
		private IPersonView Person
		{
			// The direct cast throws InvalidCastException when the entity is not an IPersonView.
			get { return (IPersonView)this.Entity; }
		}

		public PersonForm()
		{
			InitializeComponent();
		}

		protected override void InitializeDataBindings()
		{
			// Single-valued columns bind straight to a control, while collection columns below are
			// first cast to PropertyExpression and wrapped in a CollectionSource.
			this.DateBeginVCLibDateBox.Bind(IActorView.DateBeginColumn);
			this.RegisterControl(this.DateBeginVCLibDateBox);
			this.DateEndVCLibDateBox.Bind(IActorView.DateEndColumn);
			this.RegisterControl(this.DateEndVCLibDateBox);
			this.ActorCodesDbcListView2.Bind(new CollectionSource((PropertyExpression)IActorView.ActorCodesColumn));
			this.RegisterControl(this.ActorCodesDbcListView2);
			this.ActorAddressesDbcListView2.Bind(new CollectionSource((PropertyExpression)IActorView.ActorAddressesColumn));
			this.RegisterControl(this.ActorAddressesDbcListView2);
			this.ActorContactsDbcListView2.Bind(new CollectionSource((PropertyExpression)IActorView.ActorContactsColumn));
			this.RegisterControl(this.ActorContactsDbcListView2);
			this.ChildActorRelationsDbcListView2.Bind(new CollectionSource((PropertyExpression)IActorView.ChildActorRelationsColumn));
			this.RegisterControl(this.ChildActorRelationsDbcListView2);
			// From here on the bindings use IPersonView properties rather than the shared
			// IActorView columns.
			this.ActualPersonNameVCLibLinkBox.Bind(IPersonView.ActualPersonNameProperty);
			this.RegisterControl(this.ActualPersonNameVCLibLinkBox);
			this.PersonNamesDbcListView2.Bind(new CollectionSource((PropertyExpression)IPersonView.PersonNamesProperty));
			this.RegisterControl(this.PersonNamesDbcListView2);
		}
	}
}

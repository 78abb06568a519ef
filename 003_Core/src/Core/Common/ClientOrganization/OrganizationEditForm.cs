using VCLib.Client;
using VCLib.Expressions;
using VCLib.Common;

using App.BaseForms;

namespace App.OrganizationNameUi
{
    public partial class OrganizationNameForm : DataFormBase
    {
        public OrganizationNameForm()
        {
            InitializeComponent();
        }

        protected override void BindFields()
        {
            ActorVCLibLinkBox.Bind(CommonField.Actor);
            RegisterControl(ActorVCLibLinkBox);
            DateBeginVCLibDateBox.Bind(CommonField.DateBegin);
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.Bind(CommonField.DateEnd);
            RegisterControl(DateEndVCLibDateBox);
            OrganizationFormVCLibLinkBox.Bind(FormField.OrganizationForm);
            RegisterControl(OrganizationFormVCLibLinkBox);
            NameFullDbcTextBox.Bind(FormField.NameFull);
            RegisterControl(NameFullDbcTextBox);
            NameShortDbcTextBox.Bind(FormField.NameShort);
            RegisterControl(NameShortDbcTextBox);
        }
    }
}

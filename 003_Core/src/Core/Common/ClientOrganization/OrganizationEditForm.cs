/*
 * Sets up a form for an organization's full and short names, organization form, actor and begin
 * and end dates, where the overridden InitializeDataBindings pairs each of six controls with a
 * column, first binding it and then passing it to RegisterControl.
 */
using VCLib.Client;
using VCLib.Expressions;
using VCLib.Common;

using App.BaseForms;

namespace ORG.Client
{
    public partial class OrganizationNameForm : DataFormBase
    {
        public OrganizationNameForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The actor and date columns come from CommonField, while the organization form and both
        /// name columns come from FormField.
        /// </summary>
        protected override void InitializeDataBindings()
        {
            ActorVCLibLinkBox.Bind(CommonField.ActorColumn);
            RegisterControl(ActorVCLibLinkBox);
            DateBeginVCLibDateBox.Bind(CommonField.DateBeginColumn);
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.Bind(CommonField.DateEndColumn);
            RegisterControl(DateEndVCLibDateBox);
            OrganizationFormVCLibLinkBox.Bind(FormField.OrganizationFormColumn);
            RegisterControl(OrganizationFormVCLibLinkBox);
            NameFullDbcTextBox.Bind(FormField.NameFullColumn);
            RegisterControl(NameFullDbcTextBox);
            NameShortDbcTextBox.Bind(FormField.NameShortColumn);
            RegisterControl(NameShortDbcTextBox);
        }
    }
}

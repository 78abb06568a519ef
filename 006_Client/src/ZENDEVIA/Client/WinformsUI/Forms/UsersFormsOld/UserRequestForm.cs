/*
 * Binds each input control of a user request form, including text boxes, combo boxes, link boxes,
 * a date box and a file list, to the matching UserRequest field and registers it with the staff
 * position form base.
 */
using UserRequests;

namespace UserRequestForms
{
    public partial class UserRequestForm : App.Components.StaffPositionFormBase
    {
        public UserRequestForm()
        {
            // Only creates the controls; no binding is made here, since that happens in
            // InitializeDataBindings.
            InitializeComponent();
        }

        /// <summary>
        /// Every control is bound first and registered right after, so a new control should follow
        /// the same Bind then RegisterControl pair.
        /// </summary>
        protected override void InitializeDataBindings()
        {
            LastNameDbcTextBox.Bind(UserRequest.LastNameField);
            RegisterControl(LastNameDbcTextBox);
            FirstNameDbcTextBox.Bind(UserRequest.FirstNameField);
            RegisterControl(FirstNameDbcTextBox);
            MiddleNameDbcTextBox.Bind(UserRequest.MiddleNameField);
            RegisterControl(MiddleNameDbcTextBox);
            EmailDbcTextBox.Bind(UserRequest.EmailField);
            RegisterControl(EmailDbcTextBox);
            PhoneNumberDbcTextBox.Bind(UserRequest.PhoneNumberField);
            RegisterControl(PhoneNumberDbcTextBox);
            OrgCodeDbcTextBox.Bind(UserRequest.OrgCodeField);
            RegisterControl(OrgCodeDbcTextBox);
            statusdbcComboBoxTbl.Bind(UserRequest.RequestStatusField);
            RegisterControl(statusdbcComboBoxTbl);
            UserVerifierVCLibLinkBox.Bind(UserRequest.UserVerifierField);
            RegisterControl(UserVerifierVCLibLinkBox);
            RequestDateVCLibDateBox.Bind(UserRequest.RequestDateField);
            RegisterControl(RequestDateVCLibDateBox);
            UsersVCLibLinkBox.Bind(UserRequest.UsersField);
            RegisterControl(UsersVCLibLinkBox);
            // Unlike the other controls, the file list is bound through a ColumnBinding built from
            // the files field cast to ColumnDataType.
            UserRequestFilesDbcListView.Bind(new ColumnBinding((ColumnDataType)UserRequest.UserRequestFilesField));
            RegisterControl(UserRequestFilesDbcListView);
            RegistrationDomenDbcTextBox.Bind(UserRequest.RegistrationDomenField);
            RegisterControl(RegistrationDomenDbcTextBox);
            RequestedUserRoleDbcComboBoxTbl.Bind(UserRequest.RequestedUserRoleField);
            RegisterControl(RequestedUserRoleDbcComboBoxTbl);
            CommentDbcTextBox.Bind(UserRequest.CommentField);
            RegisterControl(CommentDbcTextBox);
        }
    }
}

namespace UserRequestForms
{
    public partial class UserRequestForm : App.Components.StaffPositionFormBase
    {
        public UserRequestForm()
        {
            InitializeComponent();
        }

        protected override void InitializeBindings()
        {
            LastNameDbcTextBox.Column = UserRequest.LastNameColumn;
            RegisterControl(LastNameDbcTextBox);
            FirstNameDbcTextBox.Column = UserRequest.FirstNameColumn;
            RegisterControl(FirstNameDbcTextBox);
            MiddleNameDbcTextBox.Column = UserRequest.MiddleNameColumn;
            RegisterControl(MiddleNameDbcTextBox);
            EmailDbcTextBox.Column = UserRequest.EmailColumn;
            RegisterControl(EmailDbcTextBox);
            PhoneNumberDbcTextBox.Column = UserRequest.PhoneNumberColumn;
            RegisterControl(PhoneNumberDbcTextBox);
            OrgCodeDbcTextBox.Column = UserRequest.OrgCodeColumn;
            RegisterControl(OrgCodeDbcTextBox);
            statusdbcComboBoxTbl.Column = UserRequest.StatusColumn;
            RegisterControl(statusdbcComboBoxTbl);
            UserVerifierVCLibLinkBox.Column = UserRequest.UserVerifierColumn;
            RegisterControl(UserVerifierVCLibLinkBox);
            RequestDateVCLibDateBox.Column = UserRequest.RequestDateColumn;
            RegisterControl(RequestDateVCLibDateBox);
            UsersVCLibLinkBox.Column = UserRequest.UsersColumn;
            RegisterControl(UsersVCLibLinkBox);
            UserRequestFilesDbcListView.Binding = new ColumnBinding((ColumnDataType)UserRequest.UserRequestFilesColumn);
            RegisterControl(UserRequestFilesDbcListView);
            RegistrationDomenDbcTextBox.Column = UserRequest.RegistrationDomenColumn;
            RegisterControl(RegistrationDomenDbcTextBox);
            RequestedUserRoleDbcComboBoxTbl.Column = UserRequest.RequestedUserRoleColumn;
            RegisterControl(RequestedUserRoleDbcComboBoxTbl);
            CommentDbcTextBox.Column = UserRequest.CommentColumn;
            RegisterControl(CommentDbcTextBox);
        }
    }
}

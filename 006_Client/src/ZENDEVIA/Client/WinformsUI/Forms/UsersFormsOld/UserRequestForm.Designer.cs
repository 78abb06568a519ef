#pragma warning disable CS0169
#pragma warning disable CS0108

namespace UserRequestForms
{
    partial class UserRequestForm
    {
        /// <summary>
        /// Describes a parent node in Controls tree. Type — System.ComponentModel.IContainer.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Describes a dispose condition.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Describes form initialization method.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.LastNameDbcTextBox = new TextBoxes.DbcTextBox();
            this.FirstNameDbcTextBox = new TextBoxes.DbcTextBox();
            this.MiddleNameDbcTextBox = new TextBoxes.DbcTextBox();
            this.EmailDbcTextBox = new TextBoxes.DbcTextBox();
            this.PhoneNumberDbcTextBox = new TextBoxes.DbcTextBox();
            this.OrgCodeDbcTextBox = new TextBoxes.DbcTextBox();
            this.UserVerifierVCLibLinkBox = new CustomControls.LinkBox();
            this.UsersVCLibLinkBox = new CustomControls.LinkBox();
            this.UserRequestFilesDbcListView = new DbcListView();
            this.RegistrationDomenDbcTextBox = new TextBoxes.DbcTextBox();
            this.CommentDbcTextBox = new TextBoxes.DbcTextBox();
            this.statusdbcComboBoxTbl = new DbcComboBox();
            this.RequestDateVCLibDateBox = new DateBoxes.DateBox();
            this.RequestedUserRoleDbcComboBoxTbl = new DbcComboBox();
            label1 = new System.Windows.Forms.Label();
            LastNameLabel = new System.Windows.Forms.Label();
            FirstNameLabel = new System.Windows.Forms.Label();
            MiddleNameLabel = new System.Windows.Forms.Label();
            EmailLabel = new System.Windows.Forms.Label();
            PhoneNumberLabel = new System.Windows.Forms.Label();
            OrgCodeLabel = new System.Windows.Forms.Label();
            UserVerifierLabel = new System.Windows.Forms.Label();
            RequestDateLabel = new System.Windows.Forms.Label();
            UsersLabel = new System.Windows.Forms.Label();
            UserRequestFilesLabel = new System.Windows.Forms.Label();
            RegistrationDomenLabel = new System.Windows.Forms.Label();
            RequestedUserRoleLabel = new System.Windows.Forms.Label();
            CommentLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // LastNameLabel
            // 
            LastNameLabel.AutoSize = true;
            LastNameLabel.Location = new System.Drawing.Point(12, 10);
            LastNameLabel.Name = "LastNameLabel";
            LastNameLabel.Size = new System.Drawing.Size(59, 13);
            LastNameLabel.TabIndex = 0;
            LastNameLabel.Text = "Фамилия:";
            // 
            // FirstNameLabel
            // 
            FirstNameLabel.AutoSize = true;
            FirstNameLabel.Location = new System.Drawing.Point(12, 35);
            FirstNameLabel.Name = "FirstNameLabel";
            FirstNameLabel.Size = new System.Drawing.Size(32, 13);
            FirstNameLabel.TabIndex = 2;
            FirstNameLabel.Text = "Имя:";
            // 
            // MiddleNameLabel
            // 
            MiddleNameLabel.AutoSize = true;
            MiddleNameLabel.Location = new System.Drawing.Point(12, 60);
            MiddleNameLabel.Name = "MiddleNameLabel";
            MiddleNameLabel.Size = new System.Drawing.Size(57, 13);
            MiddleNameLabel.TabIndex = 4;
            MiddleNameLabel.Text = "Отчество:";
            // 
            // EmailLabel
            // 
            EmailLabel.AutoSize = true;
            EmailLabel.Location = new System.Drawing.Point(12, 85);
            EmailLabel.Name = "EmailLabel";
            EmailLabel.Size = new System.Drawing.Size(107, 13);
            EmailLabel.TabIndex = 6;
            EmailLabel.Text = "Электронная почта:";
            // 
            // PhoneNumberLabel
            // 
            PhoneNumberLabel.AutoSize = true;
            PhoneNumberLabel.Location = new System.Drawing.Point(12, 110);
            PhoneNumberLabel.Name = "PhoneNumberLabel";
            PhoneNumberLabel.Size = new System.Drawing.Size(96, 13);
            PhoneNumberLabel.TabIndex = 8;
            PhoneNumberLabel.Text = "Номер телефона:";
            // 
            // OrgCodeLabel
            // 
            OrgCodeLabel.AutoSize = true;
            OrgCodeLabel.Location = new System.Drawing.Point(12, 135);
            OrgCodeLabel.Name = "OrgCodeLabel";
            OrgCodeLabel.Size = new System.Drawing.Size(61, 13);
            OrgCodeLabel.TabIndex = 10;
            OrgCodeLabel.Text = "Код ОГРН:";
            // 
            // UserVerifierLabel
            // 
            UserVerifierLabel.AutoSize = true;
            UserVerifierLabel.Location = new System.Drawing.Point(12, 185);
            UserVerifierLabel.Name = "UserVerifierLabel";
            UserVerifierLabel.Size = new System.Drawing.Size(153, 13);
            UserVerifierLabel.TabIndex = 14;
            UserVerifierLabel.Text = "Утвердивший пользователь:";
            // 
            // RequestDateLabel
            // 
            RequestDateLabel.AutoSize = true;
            RequestDateLabel.Location = new System.Drawing.Point(12, 210);
            RequestDateLabel.Name = "RequestDateLabel";
            RequestDateLabel.Size = new System.Drawing.Size(81, 13);
            RequestDateLabel.TabIndex = 16;
            RequestDateLabel.Text = "Дата запроса:";
            // 
            // UsersLabel
            // 
            UsersLabel.AutoSize = true;
            UsersLabel.Location = new System.Drawing.Point(12, 235);
            UsersLabel.Name = "UsersLabel";
            UsersLabel.Size = new System.Drawing.Size(131, 13);
            UsersLabel.TabIndex = 18;
            UsersLabel.Text = "Пользователь системы:";
            // 
            // UserRequestFilesLabel
            // 
            UserRequestFilesLabel.AutoSize = true;
            UserRequestFilesLabel.Location = new System.Drawing.Point(12, 260);
            UserRequestFilesLabel.Name = "UserRequestFilesLabel";
            UserRequestFilesLabel.Size = new System.Drawing.Size(206, 13);
            UserRequestFilesLabel.TabIndex = 20;
            UserRequestFilesLabel.Text = "Приложения к заявке на регистрацию:";
            // 
            // RegistrationDomenLabel
            // 
            RegistrationDomenLabel.AutoSize = true;
            RegistrationDomenLabel.Location = new System.Drawing.Point(12, 385);
            RegistrationDomenLabel.Name = "RegistrationDomenLabel";
            RegistrationDomenLabel.Size = new System.Drawing.Size(112, 13);
            RegistrationDomenLabel.TabIndex = 22;
            RegistrationDomenLabel.Text = "Домен регистрации:";
            // 
            // RequestedUserRoleLabel
            // 
            RequestedUserRoleLabel.AutoSize = true;
            RequestedUserRoleLabel.Location = new System.Drawing.Point(12, 413);
            RequestedUserRoleLabel.Name = "RequestedUserRoleLabel";
            RequestedUserRoleLabel.Size = new System.Drawing.Size(120, 13);
            RequestedUserRoleLabel.TabIndex = 26;
            RequestedUserRoleLabel.Text = "Запрашиваемая роль:";
            // 
            // CommentLabel
            // 
            CommentLabel.AutoSize = true;
            CommentLabel.Location = new System.Drawing.Point(12, 438);
            CommentLabel.Name = "CommentLabel";
            CommentLabel.Size = new System.Drawing.Size(80, 13);
            CommentLabel.TabIndex = 28;
            CommentLabel.Text = "Комментарий:";
            // 
            // LastNameDbcTextBox
            // 
            this.LastNameDbcTextBox.Location = new System.Drawing.Point(240, 10);
            this.LastNameDbcTextBox.Name = "LastNameDbcTextBox";
            this.LastNameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.LastNameDbcTextBox.TabIndex = 1;
            // 
            // FirstNameDbcTextBox
            // 
            this.FirstNameDbcTextBox.Location = new System.Drawing.Point(240, 35);
            this.FirstNameDbcTextBox.Name = "FirstNameDbcTextBox";
            this.FirstNameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.FirstNameDbcTextBox.TabIndex = 3;
            // 
            // MiddleNameDbcTextBox
            // 
            this.MiddleNameDbcTextBox.Location = new System.Drawing.Point(240, 60);
            this.MiddleNameDbcTextBox.Name = "MiddleNameDbcTextBox";
            this.MiddleNameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.MiddleNameDbcTextBox.TabIndex = 5;
            // 
            // EmailDbcTextBox
            // 
            this.EmailDbcTextBox.Location = new System.Drawing.Point(240, 85);
            this.EmailDbcTextBox.Name = "EmailDbcTextBox";
            this.EmailDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.EmailDbcTextBox.TabIndex = 7;
            // 
            // PhoneNumberDbcTextBox
            // 
            this.PhoneNumberDbcTextBox.Location = new System.Drawing.Point(240, 110);
            this.PhoneNumberDbcTextBox.Name = "PhoneNumberDbcTextBox";
            this.PhoneNumberDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.PhoneNumberDbcTextBox.TabIndex = 9;
            // 
            // OrgCodeDbcTextBox
            // 
            this.OrgCodeDbcTextBox.Location = new System.Drawing.Point(240, 135);
            this.OrgCodeDbcTextBox.Name = "OrgCodeDbcTextBox";
            this.OrgCodeDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.OrgCodeDbcTextBox.TabIndex = 11;
            // 
            // UserVerifierVCLibLinkBox
            // 
            this.UserVerifierVCLibLinkBox.AutoSize = true;
            this.UserVerifierVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UserVerifierVCLibLinkBox.LinkExpression = "";
            this.UserVerifierVCLibLinkBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UserVerifierVCLibLinkBox.Location = new System.Drawing.Point(240, 185);
            this.UserVerifierVCLibLinkBox.Name = "UserVerifierVCLibLinkBox";
            this.UserVerifierVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.UserVerifierVCLibLinkBox.TabIndex = 15;
            // 
            // UsersVCLibLinkBox
            // 
            this.UsersVCLibLinkBox.AutoSize = true;
            this.UsersVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.UsersVCLibLinkBox.LinkExpression = "";
            this.UsersVCLibLinkBox.LinkFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.UsersVCLibLinkBox.Location = new System.Drawing.Point(240, 235);
            this.UsersVCLibLinkBox.Name = "UsersVCLibLinkBox";
            this.UsersVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.UsersVCLibLinkBox.TabIndex = 19;
            // 
            // UserRequestFilesDbcListView
            // 
            this.UserRequestFilesDbcListView.AutoInsertFormIterator = false;
            this.UserRequestFilesDbcListView.FullRowSelect = true;
            this.UserRequestFilesDbcListView.GridLines = true;
            this.UserRequestFilesDbcListView.HideSelection = false;
            this.UserRequestFilesDbcListView.Location = new System.Drawing.Point(240, 260);
            this.UserRequestFilesDbcListView.Name = "UserRequestFilesDbcListView2";
            this.UserRequestFilesDbcListView.SelectedItems.Clear();
            this.UserRequestFilesDbcListView.ShowItemToolTips = true;
            this.UserRequestFilesDbcListView.Size = new System.Drawing.Size(224, 120);
            this.UserRequestFilesDbcListView.SmallImageList = null;
            this.UserRequestFilesDbcListView.TabIndex = 21;
            this.UserRequestFilesDbcListView.UseCompatibleStateImageBehavior = false;
            this.UserRequestFilesDbcListView.View = System.Windows.Forms.View.Details;
            // 
            // RegistrationDomenDbcTextBox
            // 
            this.RegistrationDomenDbcTextBox.Location = new System.Drawing.Point(240, 385);
            this.RegistrationDomenDbcTextBox.Name = "RegistrationDomenDbcTextBox";
            this.RegistrationDomenDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.RegistrationDomenDbcTextBox.TabIndex = 23;
            // 
            // CommentDbcTextBox
            // 
            this.CommentDbcTextBox.Location = new System.Drawing.Point(240, 438);
            this.CommentDbcTextBox.Name = "CommentDbcTextBox";
            this.CommentDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.CommentDbcTextBox.TabIndex = 29;
            // 
            // statusdbcComboBoxTbl
            // 
            this.statusdbcComboBoxTbl.AllowNull = true;
            this.statusdbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.statusdbcComboBoxTbl.FormattingEnabled = true;
            this.statusdbcComboBoxTbl.Location = new System.Drawing.Point(240, 159);
            this.statusdbcComboBoxTbl.Name = "statusdbcComboBoxTbl";
            this.statusdbcComboBoxTbl.Size = new System.Drawing.Size(224, 21);
            this.statusdbcComboBoxTbl.TabIndex = 31;
            // 
            // RequestDateVCLibDateBox
            // 
            this.RequestDateVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.RequestDateVCLibDateBox.CheckForClearInputBox = true;
            this.RequestDateVCLibDateBox.Location = new System.Drawing.Point(240, 210);
            this.RequestDateVCLibDateBox.Name = "RequestDateVCLibDateBox";
            this.RequestDateVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.RequestDateVCLibDateBox.TabIndex = 17;
            // 
            // RequestedUserRoleDbcComboBoxTbl
            // 
            this.RequestedUserRoleDbcComboBoxTbl.AllowNull = true;
            this.RequestedUserRoleDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RequestedUserRoleDbcComboBoxTbl.FormattingEnabled = true;
            this.RequestedUserRoleDbcComboBoxTbl.Location = new System.Drawing.Point(240, 413);
            this.RequestedUserRoleDbcComboBoxTbl.Name = "RequestedUserRoleDbcComboBoxTbl";
            this.RequestedUserRoleDbcComboBoxTbl.Size = new System.Drawing.Size(224, 21);
            this.RequestedUserRoleDbcComboBoxTbl.TabIndex = 27;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(12, 159);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(29, 9);
            label1.TabIndex = 30;
            label1.Text = "Статус:";
            // 
            // UserRequestForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(label1);
            this.Controls.Add(this.statusdbcComboBoxTbl);
            this.Controls.Add(LastNameLabel);
            this.Controls.Add(this.LastNameDbcTextBox);
            this.Controls.Add(FirstNameLabel);
            this.Controls.Add(this.FirstNameDbcTextBox);
            this.Controls.Add(MiddleNameLabel);
            this.Controls.Add(this.MiddleNameDbcTextBox);
            this.Controls.Add(EmailLabel);
            this.Controls.Add(this.EmailDbcTextBox);
            this.Controls.Add(PhoneNumberLabel);
            this.Controls.Add(this.PhoneNumberDbcTextBox);
            this.Controls.Add(OrgCodeLabel);
            this.Controls.Add(this.OrgCodeDbcTextBox);
            this.Controls.Add(UserVerifierLabel);
            this.Controls.Add(this.UserVerifierVCLibLinkBox);
            this.Controls.Add(RequestDateLabel);
            this.Controls.Add(this.RequestDateVCLibDateBox);
            this.Controls.Add(UsersLabel);
            this.Controls.Add(this.UsersVCLibLinkBox);
            this.Controls.Add(UserRequestFilesLabel);
            this.Controls.Add(this.UserRequestFilesDbcListView);
            this.Controls.Add(RegistrationDomenLabel);
            this.Controls.Add(this.RegistrationDomenDbcTextBox);
            this.Controls.Add(RequestedUserRoleLabel);
            this.Controls.Add(this.RequestedUserRoleDbcComboBoxTbl);
            this.Controls.Add(CommentLabel);
            this.Controls.Add(this.CommentDbcTextBox);
            this.FetchMode = GEst.UI.FetchMode.None;
            this.Name = "UserRequestForm";
            this.Size = new System.Drawing.Size(490, 510);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private TextBoxes.DbcTextBox LastNameDbcTextBox;
        private TextBoxes.DbcTextBox FirstNameDbcTextBox;
        private TextBoxes.DbcTextBox MiddleNameDbcTextBox;
        private TextBoxes.DbcTextBox EmailDbcTextBox;
        private TextBoxes.DbcTextBox PhoneNumberDbcTextBox;
        private TextBoxes.DbcTextBox OrgCodeDbcTextBox;
        private CustomControls.LinkBox UserVerifierVCLibLinkBox;
        private DateBoxes.DateBox RequestDateVCLibDateBox;
        private CustomControls.LinkBox UsersVCLibLinkBox;
        private DbcListView UserRequestFilesDbcListView;
        private TextBoxes.DbcTextBox RegistrationDomenDbcTextBox;
        private DbcComboBox RequestedUserRoleDbcComboBoxTbl;
        private TextBoxes.DbcTextBox CommentDbcTextBox;
        private System.Windows.Forms.Label LastNameLabel;
        private System.Windows.Forms.Label FirstNameLabel;
        private System.Windows.Forms.Label MiddleNameLabel;
        private System.Windows.Forms.Label EmailLabel;
        private System.Windows.Forms.Label PhoneNumberLabel;
        private System.Windows.Forms.Label OrgCodeLabel;
        private System.Windows.Forms.Label UserVerifierLabel;
        private System.Windows.Forms.Label RequestDateLabel;
        private System.Windows.Forms.Label UsersLabel;
        private System.Windows.Forms.Label UserRequestFilesLabel;
        private System.Windows.Forms.Label RegistrationDomenLabel;
        private System.Windows.Forms.Label RequestedUserRoleLabel;
        private System.Windows.Forms.Label CommentLabel;
        private System.Windows.Forms.Label label1;
        private DbcComboBox statusdbcComboBoxTbl;
    }
}

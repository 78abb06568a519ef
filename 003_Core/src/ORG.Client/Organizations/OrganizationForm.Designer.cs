namespace ORG.Client
{
    partial class OrgRequisitiesForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrgRequisitiesForm));
            System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label ActorCodesLabel = new System.Windows.Forms.Label();
            this.ActorCodesDbcListView2 = new VCLib.Controls.DbcListView();
            System.Windows.Forms.Label ActorAddressesLabel = new System.Windows.Forms.Label();
            this.ActorAddressesDbcListView2 = new VCLib.Controls.DbcListView();
            System.Windows.Forms.Label ActorContactsLabel = new System.Windows.Forms.Label();
            this.ActorContactsDbcListView2 = new VCLib.Controls.DbcListView();
            System.Windows.Forms.Label ActualOrganizationNameLabel = new System.Windows.Forms.Label();
            this.ActualOrganizationNameVCLibLinkBox = new VCLibLinkBox();
            System.Windows.Forms.Label IsLegalEntityLabel = new System.Windows.Forms.Label();
            this.IsLegalEntityDbcCheckBox = new DbcCheckBox();
            System.Windows.Forms.Label ActorLabel = new System.Windows.Forms.Label();
            this.ActorVCLibLinkBox = new VCLibLinkBox();
            System.Windows.Forms.Label OrganizationNamesLabel = new System.Windows.Forms.Label();
            this.OrganizationNamesDbcListView2 = new VCLib.Controls.DbcListView();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // DateBeginLabel
            // 
            DateBeginLabel.AutoSize = true;
            DateBeginLabel.Location = new System.Drawing.Point(12, 10);
            DateBeginLabel.Name = "DateBeginLabel";
            DateBeginLabel.Size = new System.Drawing.Size(124, 20);
            DateBeginLabel.TabIndex = 0;
            DateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.MinDate = null;
            this.DateBeginVCLibDateBox.IsReleatedDatesCorrectionAllowed = true;
            this.DateBeginVCLibDateBox.IsSingleLine = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 10);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.MaxDate = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 1;
            // 
            // DateEndLabel
            // 
            DateEndLabel.AutoSize = true;
            DateEndLabel.Location = new System.Drawing.Point(12, 35);
            DateEndLabel.Name = "DateEndLabel";
            DateEndLabel.Size = new System.Drawing.Size(124, 20);
            DateEndLabel.TabIndex = 2;
            DateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.MinDate = null;
            this.DateEndVCLibDateBox.IsReleatedDatesCorrectionAllowed = true;
            this.DateEndVCLibDateBox.IsSingleLine = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 35);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.MaxDate = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 3;
            // 
            // ActorCodesLabel
            // 
            ActorCodesLabel.AutoSize = true;
            ActorCodesLabel.Location = new System.Drawing.Point(12, 60);
            ActorCodesLabel.Name = "ActorCodesLabel";
            ActorCodesLabel.Size = new System.Drawing.Size(124, 20);
            ActorCodesLabel.TabIndex = 4;
            ActorCodesLabel.Text = "Коды участника системы:";
            // 
            // ActorCodesDbcListView2
            // 
            this.ActorCodesDbcListView2.Location = new System.Drawing.Point(240, 60);
            this.ActorCodesDbcListView2.Name = "ActorCodesDbcListView2";
            this.ActorCodesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorCodesDbcListView2.FullRowSelect = true;
            this.ActorCodesDbcListView2.HideSelection = false;
            this.ActorCodesDbcListView2.View = System.Windows.Forms.View.Details;
            this.ActorCodesDbcListView2.TabIndex = 5;
            // 
            // ActorAddressesLabel
            // 
            ActorAddressesLabel.AutoSize = true;
            ActorAddressesLabel.Location = new System.Drawing.Point(12, 185);
            ActorAddressesLabel.Name = "ActorAddressesLabel";
            ActorAddressesLabel.Size = new System.Drawing.Size(124, 20);
            ActorAddressesLabel.TabIndex = 6;
            ActorAddressesLabel.Text = "Адреса участника системы:";
            // 
            // ActorAddressesDbcListView2
            // 
            this.ActorAddressesDbcListView2.Location = new System.Drawing.Point(240, 185);
            this.ActorAddressesDbcListView2.Name = "ActorAddressesDbcListView2";
            this.ActorAddressesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorAddressesDbcListView2.FullRowSelect = true;
            this.ActorAddressesDbcListView2.HideSelection = false;
            this.ActorAddressesDbcListView2.View = System.Windows.Forms.View.Details;
            this.ActorAddressesDbcListView2.TabIndex = 7;
            // 
            // ActorContactsLabel
            // 
            ActorContactsLabel.AutoSize = true;
            ActorContactsLabel.Location = new System.Drawing.Point(12, 310);
            ActorContactsLabel.Name = "ActorContactsLabel";
            ActorContactsLabel.Size = new System.Drawing.Size(124, 20);
            ActorContactsLabel.TabIndex = 8;
            ActorContactsLabel.Text = "Контакты участника системы:";
            // 
            // ActorContactsDbcListView2
            // 
            this.ActorContactsDbcListView2.Location = new System.Drawing.Point(240, 310);
            this.ActorContactsDbcListView2.Name = "ActorContactsDbcListView2";
            this.ActorContactsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorContactsDbcListView2.FullRowSelect = true;
            this.ActorContactsDbcListView2.HideSelection = false;
            this.ActorContactsDbcListView2.View = System.Windows.Forms.View.Details;
            this.ActorContactsDbcListView2.TabIndex = 9;
            // 
            // ActualOrganizationNameLabel
            // 
            ActualOrganizationNameLabel.AutoSize = true;
            ActualOrganizationNameLabel.Location = new System.Drawing.Point(12, 435);
            ActualOrganizationNameLabel.Name = "ActualOrganizationNameLabel";
            ActualOrganizationNameLabel.Size = new System.Drawing.Size(124, 20);
            ActualOrganizationNameLabel.TabIndex = 10;
            ActualOrganizationNameLabel.Text = "Актуальное наименование организации:";
            // 
            // ActualOrganizationNameVCLibLinkBox
            // 
            this.ActualOrganizationNameVCLibLinkBox.Location = new System.Drawing.Point(240, 435);
            this.ActualOrganizationNameVCLibLinkBox.Name = "ActualOrganizationNameVCLibLinkBox";
            this.ActualOrganizationNameVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActualOrganizationNameVCLibLinkBox.TabIndex = 11;
            // 
            // IsLegalEntityLabel
            // 
            IsLegalEntityLabel.AutoSize = true;
            IsLegalEntityLabel.Location = new System.Drawing.Point(12, 460);
            IsLegalEntityLabel.Name = "IsLegalEntityLabel";
            IsLegalEntityLabel.Size = new System.Drawing.Size(124, 20);
            IsLegalEntityLabel.TabIndex = 12;
            IsLegalEntityLabel.Text = "Юридическое лицо:";
            // 
            // IsLegalEntityDbcCheckBox
            // 
            this.IsLegalEntityDbcCheckBox.AutoSize = true;
            this.IsLegalEntityDbcCheckBox.Location = new System.Drawing.Point(240, 460);
            this.IsLegalEntityDbcCheckBox.Name = "IsLegalEntityDbcCheckBox";
            this.IsLegalEntityDbcCheckBox.NullValue = null;
            this.IsLegalEntityDbcCheckBox.Size = new System.Drawing.Size(224, 20);
            this.IsLegalEntityDbcCheckBox.TabIndex = 13;
            this.IsLegalEntityDbcCheckBox.Text = "Юридическое лицо";
            this.IsLegalEntityDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // ActorLabel
            // 
            ActorLabel.AutoSize = true;
            ActorLabel.Location = new System.Drawing.Point(12, 485);
            ActorLabel.Name = "ActorLabel";
            ActorLabel.Size = new System.Drawing.Size(124, 20);
            ActorLabel.TabIndex = 14;
            ActorLabel.Text = "Основной участник системы:";
            // 
            // ActorVCLibLinkBox
            // 
            this.ActorVCLibLinkBox.Location = new System.Drawing.Point(240, 485);
            this.ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
            this.ActorVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorVCLibLinkBox.TabIndex = 15;
            // 
            // OrganizationNamesLabel
            // 
            OrganizationNamesLabel.AutoSize = true;
            OrganizationNamesLabel.Location = new System.Drawing.Point(12, 510);
            OrganizationNamesLabel.Name = "OrganizationNamesLabel";
            OrganizationNamesLabel.Size = new System.Drawing.Size(124, 20);
            OrganizationNamesLabel.TabIndex = 16;
            OrganizationNamesLabel.Text = "Наименование организации:";
            // 
            // OrganizationNamesDbcListView2
            // 
            this.OrganizationNamesDbcListView2.Location = new System.Drawing.Point(240, 510);
            this.OrganizationNamesDbcListView2.Name = "OrganizationNamesDbcListView2";
            this.OrganizationNamesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.OrganizationNamesDbcListView2.FullRowSelect = true;
            this.OrganizationNamesDbcListView2.HideSelection = false;
            this.OrganizationNamesDbcListView2.View = System.Windows.Forms.View.Details;
            this.OrganizationNamesDbcListView2.TabIndex = 17;
            // 
            // OrganizationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(ActorCodesLabel);
            this.Controls.Add(this.ActorCodesDbcListView2);
            this.Controls.Add(ActorAddressesLabel);
            this.Controls.Add(this.ActorAddressesDbcListView2);
            this.Controls.Add(ActorContactsLabel);
            this.Controls.Add(this.ActorContactsDbcListView2);
            this.Controls.Add(ActualOrganizationNameLabel);
            this.Controls.Add(this.ActualOrganizationNameVCLibLinkBox);
            this.Controls.Add(IsLegalEntityLabel);
            this.Controls.Add(this.IsLegalEntityDbcCheckBox);
            this.Controls.Add(ActorLabel);
            this.Controls.Add(this.ActorVCLibLinkBox);
            this.Controls.Add(OrganizationNamesLabel);
            this.Controls.Add(this.OrganizationNamesDbcListView2);
            this.TabText = "OrganizationForm";
            this.ClientSize = new System.Drawing.Size(490, 660);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VCLibDateBox DateBeginVCLibDateBox;
        private VCLibDateBox DateEndVCLibDateBox;
        private VCLib.Controls.DbcListView ActorCodesDbcListView2;
        private VCLib.Controls.DbcListView ActorAddressesDbcListView2;
        private VCLib.Controls.DbcListView ActorContactsDbcListView2;
        private VCLibLinkBox ActualOrganizationNameVCLibLinkBox;
        private DbcCheckBox IsLegalEntityDbcCheckBox;
        private VCLibLinkBox ActorVCLibLinkBox;
        private VCLib.Controls.DbcListView OrganizationNamesDbcListView2;
    }
}

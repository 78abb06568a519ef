namespace ORG.Client
{
    partial class OrganizationNameForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizationNameForm));
            System.Windows.Forms.Label actorLabel = new System.Windows.Forms.Label();
            this.ActorVCLibLinkBox = new VCLibLinkBox();
            System.Windows.Forms.Label dateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label dateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label organizationFormLabel = new System.Windows.Forms.Label();
            this.OrganizationFormVCLibLinkBox = new VCLibLinkBox();
            System.Windows.Forms.Label nameFullLabel = new System.Windows.Forms.Label();
            this.NameFullDbcTextBox = new DbcTextBox();
            System.Windows.Forms.Label nameShortLabel = new System.Windows.Forms.Label();
            this.NameShortDbcTextBox = new DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ActorLabel
            // 
            actorLabel.AutoSize = true;
            actorLabel.Location = new System.Drawing.Point(12, 10);
            actorLabel.Name = "ActorLabel";
            actorLabel.Size = new System.Drawing.Size(124, 20);
            actorLabel.TabIndex = 0;
            actorLabel.Text = "Участник системы:";
            // 
            // ActorVCLibLinkBox
            // 
            this.ActorVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
            this.ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
            this.ActorVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorVCLibLinkBox.TabIndex = 1;
            // 
            // DateBeginLabel
            // 
            dateBeginLabel.AutoSize = true;
            dateBeginLabel.Location = new System.Drawing.Point(12, 35);
            dateBeginLabel.Name = "DateBeginLabel";
            dateBeginLabel.Size = new System.Drawing.Size(124, 20);
            dateBeginLabel.TabIndex = 2;
            dateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.EntityProperty = null;
            this.DateBeginVCLibDateBox.isDBRequirement = true;
            this.DateBeginVCLibDateBox.isSynchronizedWith = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 35);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.FilterEntityProperty = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 3;
            // 
            // DateEndLabel
            // 
            dateEndLabel.AutoSize = true;
            dateEndLabel.Location = new System.Drawing.Point(12, 60);
            dateEndLabel.Name = "DateEndLabel";
            dateEndLabel.Size = new System.Drawing.Size(124, 20);
            dateEndLabel.TabIndex = 4;
            dateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.EntityProperty = null;
            this.DateEndVCLibDateBox.isDBRequirement = true;
            this.DateEndVCLibDateBox.isSynchronizedWith = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 60);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.FilterEntityProperty = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 5;
            // 
            // OrganizationFormLabel
            // 
            organizationFormLabel.AutoSize = true;
            organizationFormLabel.Location = new System.Drawing.Point(12, 85);
            organizationFormLabel.Name = "OrganizationFormLabel";
            organizationFormLabel.Size = new System.Drawing.Size(124, 20);
            organizationFormLabel.TabIndex = 6;
            organizationFormLabel.Text = "Организационная форма:";
            // 
            // OrganizationFormVCLibLinkBox
            // 
            this.OrganizationFormVCLibLinkBox.Location = new System.Drawing.Point(240, 85);
            this.OrganizationFormVCLibLinkBox.Name = "OrganizationFormVCLibLinkBox";
            this.OrganizationFormVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.OrganizationFormVCLibLinkBox.TabIndex = 7;
            // 
            // NameFullLabel
            // 
            nameFullLabel.AutoSize = true;
            nameFullLabel.Location = new System.Drawing.Point(12, 110);
            nameFullLabel.Name = "NameFullLabel";
            nameFullLabel.Size = new System.Drawing.Size(124, 20);
            nameFullLabel.TabIndex = 8;
            nameFullLabel.Text = "Полное наименование:";
            // 
            // NameFullDbcTextBox
            // 
            this.NameFullDbcTextBox.Location = new System.Drawing.Point(240, 110);
            this.NameFullDbcTextBox.Name = "NameFullDbcTextBox";
            this.NameFullDbcTextBox.SearchString = null;
            this.NameFullDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameFullDbcTextBox.TabIndex = 9;
            // 
            // NameShortLabel
            // 
            nameShortLabel.AutoSize = true;
            nameShortLabel.Location = new System.Drawing.Point(12, 135);
            nameShortLabel.Name = "NameShortLabel";
            nameShortLabel.Size = new System.Drawing.Size(124, 20);
            nameShortLabel.TabIndex = 10;
            nameShortLabel.Text = "Краткое наименование:";
            // 
            // NameShortDbcTextBox
            // 
            this.NameShortDbcTextBox.Location = new System.Drawing.Point(240, 135);
            this.NameShortDbcTextBox.Name = "NameShortDbcTextBox";
            this.NameShortDbcTextBox.SearchString = null;
            this.NameShortDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameShortDbcTextBox.TabIndex = 11;
            // 
            // OrganizationNameForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(actorLabel);
            this.Controls.Add(this.ActorVCLibLinkBox);
            this.Controls.Add(dateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(dateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(organizationFormLabel);
            this.Controls.Add(this.OrganizationFormVCLibLinkBox);
            this.Controls.Add(nameFullLabel);
            this.Controls.Add(this.NameFullDbcTextBox);
            this.Controls.Add(nameShortLabel);
            this.Controls.Add(this.NameShortDbcTextBox);
            this.Name = "OrganizationNameForm";
            this.Size = new System.Drawing.Size(490, 185);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VCLibLinkBox ActorVCLibLinkBox;
        private VCLibDateBox DateBeginVCLibDateBox;
        private VCLibDateBox DateEndVCLibDateBox;
        private VCLibLinkBox OrganizationFormVCLibLinkBox;
        private DbcTextBox NameFullDbcTextBox;
        private DbcTextBox NameShortDbcTextBox;
    }
}

namespace ActorRegistry
{
    partial class ActorRegistryForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Выполняет задачи освобождения до завершения использования ресурса.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActorRegistryForm));
            System.Windows.Forms.Label ActorRegistryLabel = new System.Windows.Forms.Label();
            this.ActorRegistryVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label ActorOwnerLabel = new System.Windows.Forms.Label();
            this.ActorOwnerVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label NameLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new TextBoxes.DbcTextBox();
            System.Windows.Forms.Label TerritoryLabel = new System.Windows.Forms.Label();
            this.TerritoryVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label InclusionRuleLabel = new System.Windows.Forms.Label();
            this.InclusionRuleDbcTextBox = new TextBoxes.DbcTextBox();
            System.Windows.Forms.Label ActorApplicationRequiredLabel = new System.Windows.Forms.Label();
            this.ActorApplicationRequiredDbcCheckBox = new DbcCheckBox();
            System.Windows.Forms.Label InclusionReasonRequiredLabel = new System.Windows.Forms.Label();
            this.InclusionReasonRequiredDbcCheckBox = new DbcCheckBox();
            System.Windows.Forms.Label ExclusionReasonRequiredLabel = new System.Windows.Forms.Label();
            this.ExclusionReasonRequiredDbcCheckBox = new DbcCheckBox();
            System.Windows.Forms.Label FacilityRequiredLabel = new System.Windows.Forms.Label();
            this.FacilityRequiredDbcCheckBox = new DbcCheckBox();
            System.Windows.Forms.Label InclusionReasonsLabel = new System.Windows.Forms.Label();
            this.InclusionReasonsDbcListView2 = new DbcListView();
            System.Windows.Forms.Label ExclusionReasonsLabel = new System.Windows.Forms.Label();
            this.ExclusionReasonsDbcListView2 = new DbcListView();
            System.Windows.Forms.Label RegistryRequirementsLabel = new System.Windows.Forms.Label();
            this.RegistryRequirementsDbcListView2 = new DbcListView();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ActorRegistryLabel
            // 
            ActorRegistryLabel.AutoSize = true;
            ActorRegistryLabel.Location = new System.Drawing.Point(12, 10);
            ActorRegistryLabel.Name = "ActorRegistryLabel";
            ActorRegistryLabel.Size = new System.Drawing.Size(124, 20);
            ActorRegistryLabel.TabIndex = 0;
            ActorRegistryLabel.Text = "Регистр субъектов:";
            // 
            // ActorRegistryVCLibLinkBox
            // 
            this.ActorRegistryVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
            this.ActorRegistryVCLibLinkBox.Name = "ActorRegistryVCLibLinkBox";
            this.ActorRegistryVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorRegistryVCLibLinkBox.TabIndex = 1;
            // 
            // ActorOwnerLabel
            // 
            ActorOwnerLabel.AutoSize = true;
            ActorOwnerLabel.Location = new System.Drawing.Point(12, 35);
            ActorOwnerLabel.Name = "ActorOwnerLabel";
            ActorOwnerLabel.Size = new System.Drawing.Size(124, 20);
            ActorOwnerLabel.TabIndex = 2;
            ActorOwnerLabel.Text = "Владелец регистра:";
            // 
            // ActorOwnerVCLibLinkBox
            // 
            this.ActorOwnerVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
            this.ActorOwnerVCLibLinkBox.Name = "ActorOwnerVCLibLinkBox";
            this.ActorOwnerVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorOwnerVCLibLinkBox.TabIndex = 3;
            // 
            // NameLabel
            // 
            NameLabel.AutoSize = true;
            NameLabel.Location = new System.Drawing.Point(12, 60);
            NameLabel.Name = "NameLabel";
            NameLabel.Size = new System.Drawing.Size(124, 20);
            NameLabel.TabIndex = 4;
            NameLabel.Text = "Наименование:";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.CustomFormatter = null;
            this.NameDbcTextBox.Location = new System.Drawing.Point(240, 60);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameDbcTextBox.TabIndex = 5;
            // 
            // TerritoryLabel
            // 
            TerritoryLabel.AutoSize = true;
            TerritoryLabel.Location = new System.Drawing.Point(12, 85);
            TerritoryLabel.Name = "TerritoryLabel";
            TerritoryLabel.Size = new System.Drawing.Size(124, 20);
            TerritoryLabel.TabIndex = 6;
            TerritoryLabel.Text = "Территория:";
            // 
            // TerritoryVCLibLinkBox
            // 
            this.TerritoryVCLibLinkBox.Location = new System.Drawing.Point(240, 85);
            this.TerritoryVCLibLinkBox.Name = "TerritoryVCLibLinkBox";
            this.TerritoryVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.TerritoryVCLibLinkBox.TabIndex = 7;
            // 
            // DateBeginLabel
            // 
            DateBeginLabel.AutoSize = true;
            DateBeginLabel.Location = new System.Drawing.Point(12, 110);
            DateBeginLabel.Name = "DateBeginLabel";
            DateBeginLabel.Size = new System.Drawing.Size(124, 20);
            DateBeginLabel.TabIndex = 8;
            DateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.CustomFormatter = null;
            this.DateBeginVCLibDateBox.Enabled = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 110);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Value = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 9;
            this.DateBeginVCLibDateBox.visibleTime = true;
            // 
            // DateEndLabel
            // 
            DateEndLabel.AutoSize = true;
            DateEndLabel.Location = new System.Drawing.Point(12, 135);
            DateEndLabel.Name = "DateEndLabel";
            DateEndLabel.Size = new System.Drawing.Size(124, 20);
            DateEndLabel.TabIndex = 10;
            DateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.CustomFormatter = null;
            this.DateEndVCLibDateBox.Enabled = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 135);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Value = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 11;
            this.DateEndVCLibDateBox.visibleTime = true;
            // 
            // InclusionRuleLabel
            // 
            InclusionRuleLabel.AutoSize = true;
            InclusionRuleLabel.Location = new System.Drawing.Point(12, 160);
            InclusionRuleLabel.Name = "InclusionRuleLabel";
            InclusionRuleLabel.Size = new System.Drawing.Size(124, 20);
            InclusionRuleLabel.TabIndex = 12;
            InclusionRuleLabel.Text = "Правило включения:";
            // 
            // InclusionRuleDbcTextBox
            // 
            this.InclusionRuleDbcTextBox.CustomFormatter = null;
            this.InclusionRuleDbcTextBox.Location = new System.Drawing.Point(240, 160);
            this.InclusionRuleDbcTextBox.Name = "InclusionRuleDbcTextBox";
            this.InclusionRuleDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.InclusionRuleDbcTextBox.TabIndex = 13;
            // 
            // ActorApplicationRequiredLabel
            // 
            ActorApplicationRequiredLabel.AutoSize = true;
            ActorApplicationRequiredLabel.Location = new System.Drawing.Point(12, 185);
            ActorApplicationRequiredLabel.Name = "ActorApplicationRequiredLabel";
            ActorApplicationRequiredLabel.Size = new System.Drawing.Size(124, 20);
            ActorApplicationRequiredLabel.TabIndex = 14;
            ActorApplicationRequiredLabel.Text = "Заявка участника обязательна:";
            // 
            // ActorApplicationRequiredDbcCheckBox
            // 
            this.ActorApplicationRequiredDbcCheckBox.AutoSize = true;
            this.ActorApplicationRequiredDbcCheckBox.CustomFormatter = null;
            this.ActorApplicationRequiredDbcCheckBox.Location = new System.Drawing.Point(240, 185);
            this.ActorApplicationRequiredDbcCheckBox.Name = "ActorApplicationRequiredDbcCheckBox";
            this.ActorApplicationRequiredDbcCheckBox.Size = new System.Drawing.Size(224, 20);
            this.ActorApplicationRequiredDbcCheckBox.TabIndex = 15;
            this.ActorApplicationRequiredDbcCheckBox.Text = "Заявка участника обязательна";
            this.ActorApplicationRequiredDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // InclusionReasonRequiredLabel
            // 
            InclusionReasonRequiredLabel.AutoSize = true;
            InclusionReasonRequiredLabel.Location = new System.Drawing.Point(12, 210);
            InclusionReasonRequiredLabel.Name = "InclusionReasonRequiredLabel";
            InclusionReasonRequiredLabel.Size = new System.Drawing.Size(124, 20);
            InclusionReasonRequiredLabel.TabIndex = 16;
            InclusionReasonRequiredLabel.Text = "Причина включения обязательна:";
            // 
            // InclusionReasonRequiredDbcCheckBox
            // 
            this.InclusionReasonRequiredDbcCheckBox.AutoSize = true;
            this.InclusionReasonRequiredDbcCheckBox.CustomFormatter = null;
            this.InclusionReasonRequiredDbcCheckBox.Location = new System.Drawing.Point(240, 210);
            this.InclusionReasonRequiredDbcCheckBox.Name = "InclusionReasonRequiredDbcCheckBox";
            this.InclusionReasonRequiredDbcCheckBox.Size = new System.Drawing.Size(224, 20);
            this.InclusionReasonRequiredDbcCheckBox.TabIndex = 17;
            this.InclusionReasonRequiredDbcCheckBox.Text = "Причина включения обязательна";
            this.InclusionReasonRequiredDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // ExclusionReasonRequiredLabel
            // 
            ExclusionReasonRequiredLabel.AutoSize = true;
            ExclusionReasonRequiredLabel.Location = new System.Drawing.Point(12, 235);
            ExclusionReasonRequiredLabel.Name = "ExclusionReasonRequiredLabel";
            ExclusionReasonRequiredLabel.Size = new System.Drawing.Size(124, 20);
            ExclusionReasonRequiredLabel.TabIndex = 18;
            ExclusionReasonRequiredLabel.Text = "Причина исключения обязательна:";
            // 
            // ExclusionReasonRequiredDbcCheckBox
            // 
            this.ExclusionReasonRequiredDbcCheckBox.AutoSize = true;
            this.ExclusionReasonRequiredDbcCheckBox.CustomFormatter = null;
            this.ExclusionReasonRequiredDbcCheckBox.Location = new System.Drawing.Point(240, 235);
            this.ExclusionReasonRequiredDbcCheckBox.Name = "ExclusionReasonRequiredDbcCheckBox";
            this.ExclusionReasonRequiredDbcCheckBox.Size = new System.Drawing.Size(224, 20);
            this.ExclusionReasonRequiredDbcCheckBox.TabIndex = 19;
            this.ExclusionReasonRequiredDbcCheckBox.Text = "Причина исключения обязательна";
            this.ExclusionReasonRequiredDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // FacilityRequiredLabel
            // 
            FacilityRequiredLabel.AutoSize = true;
            FacilityRequiredLabel.Location = new System.Drawing.Point(12, 260);
            FacilityRequiredLabel.Name = "FacilityRequiredLabel";
            FacilityRequiredLabel.Size = new System.Drawing.Size(124, 20);
            FacilityRequiredLabel.TabIndex = 20;
            FacilityRequiredLabel.Text = "Объект обязателен:";
            // 
            // FacilityRequiredDbcCheckBox
            // 
            this.FacilityRequiredDbcCheckBox.AutoSize = true;
            this.FacilityRequiredDbcCheckBox.CustomFormatter = null;
            this.FacilityRequiredDbcCheckBox.Location = new System.Drawing.Point(240, 260);
            this.FacilityRequiredDbcCheckBox.Name = "FacilityRequiredDbcCheckBox";
            this.FacilityRequiredDbcCheckBox.Size = new System.Drawing.Size(224, 20);
            this.FacilityRequiredDbcCheckBox.TabIndex = 21;
            this.FacilityRequiredDbcCheckBox.Text = "Объект обязателен";
            this.FacilityRequiredDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // InclusionReasonsLabel
            // 
            InclusionReasonsLabel.AutoSize = true;
            InclusionReasonsLabel.Location = new System.Drawing.Point(12, 285);
            InclusionReasonsLabel.Name = "InclusionReasonsLabel";
            InclusionReasonsLabel.Size = new System.Drawing.Size(124, 20);
            InclusionReasonsLabel.TabIndex = 22;
            InclusionReasonsLabel.Text = "Причины включения в регистр:";
            // 
            // InclusionReasonsDbcListView2
            // 
            this.InclusionReasonsDbcListView2.CheckBoxes = true;
            this.InclusionReasonsDbcListView2.Location = new System.Drawing.Point(240, 285);
            this.InclusionReasonsDbcListView2.Name = "InclusionReasonsDbcListView2";
            this.InclusionReasonsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.InclusionReasonsDbcListView2.TabIndex = 23;
            this.InclusionReasonsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.InclusionReasonsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ExclusionReasonsLabel
            // 
            ExclusionReasonsLabel.AutoSize = true;
            ExclusionReasonsLabel.Location = new System.Drawing.Point(12, 410);
            ExclusionReasonsLabel.Name = "ExclusionReasonsLabel";
            ExclusionReasonsLabel.Size = new System.Drawing.Size(124, 20);
            ExclusionReasonsLabel.TabIndex = 24;
            ExclusionReasonsLabel.Text = "Причины исключения из регистра:";
            // 
            // ExclusionReasonsDbcListView2
            // 
            this.ExclusionReasonsDbcListView2.CheckBoxes = true;
            this.ExclusionReasonsDbcListView2.Location = new System.Drawing.Point(240, 410);
            this.ExclusionReasonsDbcListView2.Name = "ExclusionReasonsDbcListView2";
            this.ExclusionReasonsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ExclusionReasonsDbcListView2.TabIndex = 25;
            this.ExclusionReasonsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.ExclusionReasonsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // RegistryRequirementsLabel
            // 
            RegistryRequirementsLabel.AutoSize = true;
            RegistryRequirementsLabel.Location = new System.Drawing.Point(12, 535);
            RegistryRequirementsLabel.Name = "RegistryRequirementsLabel";
            RegistryRequirementsLabel.Size = new System.Drawing.Size(124, 20);
            RegistryRequirementsLabel.TabIndex = 26;
            RegistryRequirementsLabel.Text = "Требования к аппликанту при включении в регистр:";
            // 
            // RegistryRequirementsDbcListView2
            // 
            this.RegistryRequirementsDbcListView2.CheckBoxes = true;
            this.RegistryRequirementsDbcListView2.Location = new System.Drawing.Point(240, 535);
            this.RegistryRequirementsDbcListView2.Name = "RegistryRequirementsDbcListView2";
            this.RegistryRequirementsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.RegistryRequirementsDbcListView2.TabIndex = 27;
            this.RegistryRequirementsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.RegistryRequirementsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ActorRegistryForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(490, 685);
            this.Controls.Add(ActorRegistryLabel);
            this.Controls.Add(this.ActorRegistryVCLibLinkBox);
            this.Controls.Add(ActorOwnerLabel);
            this.Controls.Add(this.ActorOwnerVCLibLinkBox);
            this.Controls.Add(NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(TerritoryLabel);
            this.Controls.Add(this.TerritoryVCLibLinkBox);
            this.Controls.Add(DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(InclusionRuleLabel);
            this.Controls.Add(this.InclusionRuleDbcTextBox);
            this.Controls.Add(ActorApplicationRequiredLabel);
            this.Controls.Add(this.ActorApplicationRequiredDbcCheckBox);
            this.Controls.Add(InclusionReasonRequiredLabel);
            this.Controls.Add(this.InclusionReasonRequiredDbcCheckBox);
            this.Controls.Add(ExclusionReasonRequiredLabel);
            this.Controls.Add(this.ExclusionReasonRequiredDbcCheckBox);
            this.Controls.Add(FacilityRequiredLabel);
            this.Controls.Add(this.FacilityRequiredDbcCheckBox);
            this.Controls.Add(InclusionReasonsLabel);
            this.Controls.Add(this.InclusionReasonsDbcListView2);
            this.Controls.Add(ExclusionReasonsLabel);
            this.Controls.Add(this.ExclusionReasonsDbcListView2);
            this.Controls.Add(RegistryRequirementsLabel);
            this.Controls.Add(this.RegistryRequirementsDbcListView2);
            this.Name = "ActorRegistryForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private CustomControls.LinkBox ActorRegistryVCLibLinkBox;
        private CustomControls.LinkBox ActorOwnerVCLibLinkBox;
        private TextBoxes.DbcTextBox NameDbcTextBox;
        private CustomControls.LinkBox TerritoryVCLibLinkBox;
        private DateBoxes.DateBox DateBeginVCLibDateBox;
        private DateBoxes.DateBox DateEndVCLibDateBox;
        private TextBoxes.DbcTextBox InclusionRuleDbcTextBox;
        private DbcCheckBox ActorApplicationRequiredDbcCheckBox;
        private DbcCheckBox InclusionReasonRequiredDbcCheckBox;
        private DbcCheckBox ExclusionReasonRequiredDbcCheckBox;
        private DbcCheckBox FacilityRequiredDbcCheckBox;
        private DbcListView InclusionReasonsDbcListView2;
        private DbcListView ExclusionReasonsDbcListView2;
        private DbcListView RegistryRequirementsDbcListView2;
    }
}

namespace ORG.Client
{
    public class ActorContactForm : App.BaseForms.DataFormBase
    {
        private DbcTextBox ValueDbcTextBox;
        private VCLibDateBox DateBeginVCLibDateBox;
        private VCLibDateBox DateEndVCLibDateBox;
        private VCLibLinkBox ActorVCLibLinkBox;
        private VCLibLinkBox ActorContactTypeVCLibLinkBox;

        private new ControlField Entity => (ControlField)base.Entity;

        System.ComponentModel.IContainer components = null;

        public ActorContactForm()
        {
            this.InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            this.ValueDbcTextBox.Bind(ControlField.ValueColumn);
            this.RegisterControl(this.ValueDbcTextBox);
            this.DateBeginVCLibDateBox.Bind(ControlField.DateBeginColumn);
            this.RegisterControl(this.DateBeginVCLibDateBox);
            this.DateEndVCLibDateBox.Bind(ControlField.DateEndColumn);
            this.RegisterControl(this.DateEndVCLibDateBox);
            this.ActorVCLibLinkBox.Bind(ControlField.ActorColumn);
            this.RegisterControl(this.ActorVCLibLinkBox);
            this.ActorContactTypeVCLibLinkBox.Bind(ControlField.ActorContactTypeColumn);
            this.RegisterControl(this.ActorContactTypeVCLibLinkBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActorContactForm));
            System.Windows.Forms.Label ValueLabel = new System.Windows.Forms.Label();
            this.ValueDbcTextBox = new DbcTextBox();
            System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label ActorLabel = new System.Windows.Forms.Label();
            this.ActorVCLibLinkBox = new VCLibLinkBox();
            System.Windows.Forms.Label ActorContactTypeLabel = new System.Windows.Forms.Label();
            this.ActorContactTypeVCLibLinkBox = new VCLibLinkBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ValueLabel
            // 
            ValueLabel.AutoSize = true;
            ValueLabel.Location = new System.Drawing.Point(12, 10);
            ValueLabel.Name = "ValueLabel";
            ValueLabel.Size = new System.Drawing.Size(124, 20);
            ValueLabel.TabIndex = 0;
            ValueLabel.Text = "Значение:";
            // 
            // ValueDbcTextBox
            // 
            this.ValueDbcTextBox.LargeTextBoxDialogTitle = null;
            this.ValueDbcTextBox.Location = new System.Drawing.Point(240, 10);
            this.ValueDbcTextBox.Name = "ValueDbcTextBox";
            this.ValueDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.ValueDbcTextBox.TabIndex = 1;
            // 
            // DateBeginLabel
            // 
            DateBeginLabel.AutoSize = true;
            DateBeginLabel.Location = new System.Drawing.Point(12, 35);
            DateBeginLabel.Name = "DateBeginLabel";
            DateBeginLabel.Size = new System.Drawing.Size(124, 20);
            DateBeginLabel.TabIndex = 2;
            DateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.CustomFormat = null;
            this.DateBeginVCLibDateBox.AllowNull = true;
            this.DateBeginVCLibDateBox.ReadOnly = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 35);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.NullText = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 3;
            // 
            // DateEndLabel
            // 
            DateEndLabel.AutoSize = true;
            DateEndLabel.Location = new System.Drawing.Point(12, 60);
            DateEndLabel.Name = "DateEndLabel";
            DateEndLabel.Size = new System.Drawing.Size(124, 20);
            DateEndLabel.TabIndex = 4;
            DateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.CustomFormat = null;
            this.DateEndVCLibDateBox.AllowNull = true;
            this.DateEndVCLibDateBox.ReadOnly = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 60);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.NullText = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 5;
            // 
            // ActorLabel
            // 
            ActorLabel.AutoSize = true;
            ActorLabel.Location = new System.Drawing.Point(12, 85);
            ActorLabel.Name = "ActorLabel";
            ActorLabel.Size = new System.Drawing.Size(124, 20);
            ActorLabel.TabIndex = 6;
            ActorLabel.Text = "Участник системы:";
            // 
            // ActorVCLibLinkBox
            // 
            this.ActorVCLibLinkBox.Location = new System.Drawing.Point(240, 85);
            this.ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
            this.ActorVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorVCLibLinkBox.TabIndex = 7;
            // 
            // ActorContactTypeLabel
            // 
            ActorContactTypeLabel.AutoSize = true;
            ActorContactTypeLabel.Location = new System.Drawing.Point(12, 110);
            ActorContactTypeLabel.Name = "ActorContactTypeLabel";
            ActorContactTypeLabel.Size = new System.Drawing.Size(124, 20);
            ActorContactTypeLabel.TabIndex = 8;
            ActorContactTypeLabel.Text = "Тип контакта:";
            // 
            // ActorContactTypeVCLibLinkBox
            // 
            this.ActorContactTypeVCLibLinkBox.Location = new System.Drawing.Point(240, 110);
            this.ActorContactTypeVCLibLinkBox.Name = "ActorContactTypeVCLibLinkBox";
            this.ActorContactTypeVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorContactTypeVCLibLinkBox.TabIndex = 9;
            // 
            // ActorContactForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(490, 160);
            this.Controls.Add(ValueLabel);
            this.Controls.Add(this.ValueDbcTextBox);
            this.Controls.Add(DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(ActorLabel);
            this.Controls.Add(this.ActorVCLibLinkBox);
            this.Controls.Add(ActorContactTypeLabel);
            this.Controls.Add(this.ActorContactTypeVCLibLinkBox);
            this.Name = "ActorContactForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

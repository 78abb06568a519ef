using App.BaseForms;
using ActorCodeTypes;

namespace ORG.Client
{
    public class ActorCodeTypeForm : DataFormBase
    {
        private DbcTextBox CodeDbcTextBox;
        private DbcTextBox NameDbcTextBox;
        private VCLibDateBox DateBeginVCLibDateBox;
        private VCLibDateBox DateEndVCLibDateBox;
        private DbcTextBox ShortNameDbcTextBox;
        private DbcTextBox RegExDbcTextBox;
        private DbcTextBox MaskDbcTextBox;

        private ActorCodeType CurrentActorCodeType
        {
            get { return (ActorCodeType)this.Entity; }
        }

        private System.ComponentModel.IContainer components = null;

        public ActorCodeTypeForm()
        {
            InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            this.CodeDbcTextBox.Bind(ControlProperty.CodeField);
            this.RegisterControl(this.CodeDbcTextBox);
            this.NameDbcTextBox.Bind(ControlProperty.NameField);
            this.RegisterControl(this.NameDbcTextBox);
            this.DateBeginVCLibDateBox.Bind(ControlProperty.DateBeginField);
            this.RegisterControl(this.DateBeginVCLibDateBox);
            this.DateEndVCLibDateBox.Bind(ControlProperty.DateEndField);
            this.RegisterControl(this.DateEndVCLibDateBox);
            this.ShortNameDbcTextBox.Bind(ControlProperty.ShortNameField);
            this.RegisterControl(this.ShortNameDbcTextBox);
            this.RegExDbcTextBox.Bind(ActorCodeType.RegExProperty);
            this.RegisterControl(this.RegExDbcTextBox);
            this.MaskDbcTextBox.Bind(ActorCodeType.MaskProperty);
            this.RegisterControl(this.MaskDbcTextBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActorCodeTypeForm));
            System.Windows.Forms.Label CodeLabel = new System.Windows.Forms.Label();
            this.CodeDbcTextBox = new DbcTextBox();
            System.Windows.Forms.Label NameLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new DbcTextBox();
            System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label ShortNameLabel = new System.Windows.Forms.Label();
            this.ShortNameDbcTextBox = new DbcTextBox();
            System.Windows.Forms.Label RegExLabel = new System.Windows.Forms.Label();
            this.RegExDbcTextBox = new DbcTextBox();
            System.Windows.Forms.Label MaskLabel = new System.Windows.Forms.Label();
            this.MaskDbcTextBox = new DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // CodeLabel
            // 
            CodeLabel.AutoSize = true;
            CodeLabel.Location = new System.Drawing.Point(12, 10);
            CodeLabel.Name = "CodeLabel";
            CodeLabel.Size = new System.Drawing.Size(124, 20);
            CodeLabel.TabIndex = 0;
            CodeLabel.Text = "Код:";
            // 
            // CodeDbcTextBox
            // 
            this.CodeDbcTextBox.Location = new System.Drawing.Point(240, 10);
            this.CodeDbcTextBox.Name = "CodeDbcTextBox";
            this.CodeDbcTextBox.Property = null;
            this.CodeDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.CodeDbcTextBox.TabIndex = 1;
            // 
            // NameLabel
            // 
            NameLabel.AutoSize = true;
            NameLabel.Location = new System.Drawing.Point(12, 35);
            NameLabel.Name = "NameLabel";
            NameLabel.Size = new System.Drawing.Size(124, 20);
            NameLabel.TabIndex = 2;
            NameLabel.Text = "Наименование:";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(240, 35);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Property = null;
            this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameDbcTextBox.TabIndex = 3;
            // 
            // DateBeginLabel
            // 
            DateBeginLabel.AutoSize = true;
            DateBeginLabel.Location = new System.Drawing.Point(12, 60);
            DateBeginLabel.Name = "DateBeginLabel";
            DateBeginLabel.Size = new System.Drawing.Size(124, 20);
            DateBeginLabel.TabIndex = 4;
            DateBeginLabel.Text = "Дата добавления:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Value = null;
            this.DateBeginVCLibDateBox.AllowNull = true;
            this.DateBeginVCLibDateBox.ReadOnly = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 60);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Property = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 5;
            // 
            // DateEndLabel
            // 
            DateEndLabel.AutoSize = true;
            DateEndLabel.Location = new System.Drawing.Point(12, 85);
            DateEndLabel.Name = "DateEndLabel";
            DateEndLabel.Size = new System.Drawing.Size(124, 20);
            DateEndLabel.TabIndex = 6;
            DateEndLabel.Text = "Дата исключения:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Value = null;
            this.DateEndVCLibDateBox.AllowNull = true;
            this.DateEndVCLibDateBox.ReadOnly = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 85);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Property = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 7;
            // 
            // ShortNameLabel
            // 
            ShortNameLabel.AutoSize = true;
            ShortNameLabel.Location = new System.Drawing.Point(12, 110);
            ShortNameLabel.Name = "ShortNameLabel";
            ShortNameLabel.Size = new System.Drawing.Size(124, 20);
            ShortNameLabel.TabIndex = 8;
            ShortNameLabel.Text = "Краткое наименование:";
            // 
            // ShortNameDbcTextBox
            // 
            this.ShortNameDbcTextBox.Location = new System.Drawing.Point(240, 110);
            this.ShortNameDbcTextBox.Name = "ShortNameDbcTextBox";
            this.ShortNameDbcTextBox.Property = null;
            this.ShortNameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.ShortNameDbcTextBox.TabIndex = 9;
            // 
            // RegExLabel
            // 
            RegExLabel.AutoSize = true;
            RegExLabel.Location = new System.Drawing.Point(12, 135);
            RegExLabel.Name = "RegExLabel";
            RegExLabel.Size = new System.Drawing.Size(124, 20);
            RegExLabel.TabIndex = 10;
            RegExLabel.Text = "RegEx:";
            // 
            // RegExDbcTextBox
            // 
            this.RegExDbcTextBox.Location = new System.Drawing.Point(240, 135);
            this.RegExDbcTextBox.Name = "RegExDbcTextBox";
            this.RegExDbcTextBox.Property = null;
            this.RegExDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.RegExDbcTextBox.TabIndex = 11;
            // 
            // MaskLabel
            // 
            MaskLabel.AutoSize = true;
            MaskLabel.Location = new System.Drawing.Point(12, 160);
            MaskLabel.Name = "MaskLabel";
            MaskLabel.Size = new System.Drawing.Size(124, 20);
            MaskLabel.TabIndex = 12;
            MaskLabel.Text = "Маска:";
            // 
            // MaskDbcTextBox
            // 
            this.MaskDbcTextBox.Location = new System.Drawing.Point(240, 160);
            this.MaskDbcTextBox.Name = "MaskDbcTextBox";
            this.MaskDbcTextBox.Property = null;
            this.MaskDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.MaskDbcTextBox.TabIndex = 13;
            // 
            // ActorCodeTypeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(490, 210);
            this.Controls.Add(CodeLabel);
            this.Controls.Add(this.CodeDbcTextBox);
            this.Controls.Add(NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Controls.Add(DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(ShortNameLabel);
            this.Controls.Add(this.ShortNameDbcTextBox);
            this.Controls.Add(RegExLabel);
            this.Controls.Add(this.RegExDbcTextBox);
            this.Controls.Add(MaskLabel);
            this.Controls.Add(this.MaskDbcTextBox);
            this.Name = "ActorCodeTypeForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

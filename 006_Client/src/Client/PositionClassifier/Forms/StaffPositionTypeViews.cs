/*
 * Lays out a one-row editing panel with a label and a text box, binds the box to the type-name
 * column of StaffPositionType, and registers it with the base form.
 */
#pragma warning disable 1591

namespace StaffPositionTypeViews
{
    using PositionClassifier = StaffPositionTypes;
    
    
    public class StaffPositionTypeForm : App.Components.StaffPositionFormBase
    {
        private TextBoxes.DbcTextBox NameDbcTextBox;

        private System.ComponentModel.IContainer components = null;

        public StaffPositionTypeForm()
        {
            this.InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            this.NameDbcTextBox.Bind(PositionClassifier.StaffPositionType.TypeNameColumn);
            this.RegisterControl(this.NameDbcTextBox);
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so it stays null here and only
            // the base disposal runs.
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffPositionTypeForm));
            System.Windows.Forms.Label NameLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new TextBoxes.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(((HostForms.ErrorProviderHost)this).errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            NameLabel.AutoSize = true;
            NameLabel.Location = new System.Drawing.Point(12, 10);
            NameLabel.Name = "NameLabel";
            NameLabel.Size = new System.Drawing.Size(124, 20);
            NameLabel.TabIndex = 0;
            NameLabel.Text = "Наименование:";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(240, 10);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.PropertyDescription = null;
            this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameDbcTextBox.TabIndex = 1;
            // 
            // StaffPositionTypeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(NameLabel);
            this.Controls.Add(this.NameDbcTextBox);
            this.Name = "StaffPositionTypeForm";
            this.Size = new System.Drawing.Size(490, 60);
            ((System.ComponentModel.ISupportInitialize)(((HostForms.ErrorProviderHost)this).errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591

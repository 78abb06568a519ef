/*
 * Builds a two-row editing panel of labeled link boxes, one bound to the document property of
 * DocumentItem and one to the activity-value property of DocumentItemActivity, each registered
 * with the base form after binding.
 */
#pragma warning disable 1591

namespace DocumentItemActivityViews
{
    using SummaryEstimate = DocumentItemActivities;
    
    
    public class DocumentItemActivityForm : App.Components.StaffPositionFormBase
    {
        private CustomControls.LinkBox DocumentVCLibLinkBox;
        
        private CustomControls.LinkBox ActivityValueVCLibLinkBox;

        private System.ComponentModel.IContainer components = null;

        public DocumentItemActivityForm()
        {
            this.InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            // The document binding comes from DocumentItems directly, not from the SummaryEstimate
            // alias used for the activity-value binding.
            this.DocumentVCLibLinkBox.Bind(DocumentItems.DocumentItem.DocumentProperty);
            this.RegisterControl(this.DocumentVCLibLinkBox);
            this.ActivityValueVCLibLinkBox.Bind(SummaryEstimate.DocumentItemActivity.ActivityValueProperty);
            this.RegisterControl(this.ActivityValueVCLibLinkBox);
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing && (this.components != null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Rows sit 25 pixels apart (y 10 and 35), and the panel height of 85 fits both; tab order
        /// runs label then box, 0 to 3.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentItemActivityForm));
            System.Windows.Forms.Label DocumentLabel = new System.Windows.Forms.Label();
            this.DocumentVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label ActivityValueLabel = new System.Windows.Forms.Label();
            this.ActivityValueVCLibLinkBox = new CustomControls.LinkBox();
            ((System.ComponentModel.ISupportInitialize)(((HostForms.ErrorProviderHost)this).errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // DocumentLabel
            // 
            DocumentLabel.AutoSize = true;
            DocumentLabel.Location = new System.Drawing.Point(12, 10);
            DocumentLabel.Name = "DocumentLabel";
            DocumentLabel.Size = new System.Drawing.Size(124, 20);
            DocumentLabel.TabIndex = 0;
            DocumentLabel.Text = "Документ:";
            // 
            // DocumentVCLibLinkBox
            // 
            this.DocumentVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
            this.DocumentVCLibLinkBox.Name = "DocumentVCLibLinkBox";
            this.DocumentVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.DocumentVCLibLinkBox.TabIndex = 1;
            // 
            // ActivityValueLabel
            // 
            ActivityValueLabel.AutoSize = true;
            ActivityValueLabel.Location = new System.Drawing.Point(12, 35);
            ActivityValueLabel.Name = "ActivityValueLabel";
            ActivityValueLabel.Size = new System.Drawing.Size(124, 20);
            ActivityValueLabel.TabIndex = 2;
            ActivityValueLabel.Text = "Объемы по видам деятельности:";
            // 
            // ActivityValueVCLibLinkBox
            // 
            this.ActivityValueVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
            this.ActivityValueVCLibLinkBox.Name = "ActivityValueVCLibLinkBox";
            this.ActivityValueVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActivityValueVCLibLinkBox.TabIndex = 3;
            // 
            // DocumentItemActivityForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(DocumentLabel);
            this.Controls.Add(this.DocumentVCLibLinkBox);
            this.Controls.Add(ActivityValueLabel);
            this.Controls.Add(this.ActivityValueVCLibLinkBox);
            this.Name = "DocumentItemActivityForm";
            this.Size = new System.Drawing.Size(490, 85);
            ((System.ComponentModel.ISupportInitialize)(((HostForms.ErrorProviderHost)this).errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

#pragma warning restore 1591

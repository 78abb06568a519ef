namespace EmployeeAssignment
{
    partial class EmployeeAssignmentForm
    {
        #region Component Designer generated code

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EmployeeAssignmentForm));
            System.Windows.Forms.Label DocumentLabel = new System.Windows.Forms.Label();
            this.DocumentVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label StaffPositionLabel = new System.Windows.Forms.Label();
            this.StaffPositionVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label PersonLabel = new System.Windows.Forms.Label();
            this.PersonVCLibLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new DateBoxes.DateBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // DocumentLabel
            // 
            DocumentLabel.AutoEllipsis = true;
            DocumentLabel.Location = new System.Drawing.Point(12, 10);
            DocumentLabel.Name = "DocumentLabel";
            DocumentLabel.Size = new System.Drawing.Size(124, 20);
            DocumentLabel.TabIndex = 0;
            DocumentLabel.Text = "Приказ о назначении:";
            // 
            // DocumentVCLibLinkBox
            // 
            this.DocumentVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
            this.DocumentVCLibLinkBox.Name = "DocumentVCLibLinkBox";
            this.DocumentVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.DocumentVCLibLinkBox.TabIndex = 1;
            // 
            // StaffPositionLabel
            // 
            StaffPositionLabel.AutoEllipsis = true;
            StaffPositionLabel.Location = new System.Drawing.Point(12, 35);
            StaffPositionLabel.Name = "StaffPositionLabel";
            StaffPositionLabel.Size = new System.Drawing.Size(124, 20);
            StaffPositionLabel.TabIndex = 2;
            StaffPositionLabel.Text = "Штатная единица:";
            // 
            // StaffPositionVCLibLinkBox
            // 
            this.StaffPositionVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
            this.StaffPositionVCLibLinkBox.Name = "StaffPositionVCLibLinkBox";
            this.StaffPositionVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.StaffPositionVCLibLinkBox.TabIndex = 3;
            // 
            // PersonLabel
            // 
            PersonLabel.AutoEllipsis = true;
            PersonLabel.Location = new System.Drawing.Point(12, 60);
            PersonLabel.Name = "PersonLabel";
            PersonLabel.Size = new System.Drawing.Size(124, 20);
            PersonLabel.TabIndex = 4;
            PersonLabel.Text = "Физическое лицо:";
            // 
            // PersonVCLibLinkBox
            // 
            this.PersonVCLibLinkBox.Location = new System.Drawing.Point(240, 60);
            this.PersonVCLibLinkBox.Name = "PersonVCLibLinkBox";
            this.PersonVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.PersonVCLibLinkBox.TabIndex = 5;
            // 
            // DateBeginLabel
            // 
            DateBeginLabel.AutoEllipsis = true;
            DateBeginLabel.Location = new System.Drawing.Point(12, 85);
            DateBeginLabel.Name = "DateBeginLabel";
            DateBeginLabel.Size = new System.Drawing.Size(124, 20);
            DateBeginLabel.TabIndex = 6;
            DateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.ContextMenuStrip = null;
            this.DateBeginVCLibDateBox.IsButtonCalendarShow = true;
            this.DateBeginVCLibDateBox.IsReadOnly = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 85);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.NumericUpDown = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 7;
            // 
            // DateEndLabel
            // 
            DateEndLabel.AutoEllipsis = true;
            DateEndLabel.Location = new System.Drawing.Point(12, 110);
            DateEndLabel.Name = "DateEndLabel";
            DateEndLabel.Size = new System.Drawing.Size(124, 20);
            DateEndLabel.TabIndex = 8;
            DateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.ContextMenuStrip = null;
            this.DateEndVCLibDateBox.IsButtonCalendarShow = true;
            this.DateEndVCLibDateBox.IsReadOnly = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 110);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.NumericUpDown = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 9;
            // 
            // EmployeeAssignmentForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(DocumentLabel);
            this.Controls.Add(this.DocumentVCLibLinkBox);
            this.Controls.Add(StaffPositionLabel);
            this.Controls.Add(this.StaffPositionVCLibLinkBox);
            this.Controls.Add(PersonLabel);
            this.Controls.Add(this.PersonVCLibLinkBox);
            this.Controls.Add(DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Name = "EmployeeForm";
            this.ClientSize = new System.Drawing.Size(490, 160);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CustomControls.LinkBox DocumentVCLibLinkBox;
        private CustomControls.LinkBox StaffPositionVCLibLinkBox;
        private CustomControls.LinkBox PersonVCLibLinkBox;
        private DateBoxes.DateBox DateBeginVCLibDateBox;
        private DateBoxes.DateBox DateEndVCLibDateBox;
    }
}

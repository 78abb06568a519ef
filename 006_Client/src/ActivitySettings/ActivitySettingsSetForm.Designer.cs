namespace ActivitySettings
{
    partial class ActivitySettingsSetForm
    {
        /// <summary>
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivitySettingsSetForm));
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.SettingTypeLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
            this.DateEndVCLibDateBox = new DateBoxes.DateBox();
            this.SettingTypeDbcComboBoxTbl = new ComboBoxes.DbcComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolbarImages
            // 
            this.ToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolbarImages.ImageStream")));
            this.ToolbarImages.Images.SetKeyName(0, "");
            this.ToolbarImages.Images.SetKeyName(1, "");
            this.ToolbarImages.Images.SetKeyName(2, "");
            this.ToolbarImages.Images.SetKeyName(3, "Properties.ico");
            // 
            // ErrorImageList
            // 
            this.ErrorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ErrorImageList.ImageStream")));
            this.ErrorImageList.Images.SetKeyName(0, "");
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.AutoSize = true;
            this.DateBeginLabel.Location = new System.Drawing.Point(3, 6);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(74, 13);
            this.DateBeginLabel.TabIndex = 0;
            this.DateBeginLabel.Text = "Дата начала:";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.AutoSize = true;
            this.DateEndLabel.Location = new System.Drawing.Point(226, 6);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(92, 13);
            this.DateEndLabel.TabIndex = 2;
            this.DateEndLabel.Text = "Дата окончания:";
            // 
            // SettingTypeLabel
            // 
            this.SettingTypeLabel.AutoSize = true;
            this.SettingTypeLabel.Location = new System.Drawing.Point(3, 33);
            this.SettingTypeLabel.Name = "SettingTypeLabel";
            this.SettingTypeLabel.Size = new System.Drawing.Size(85, 13);
            this.SettingTypeLabel.TabIndex = 4;
            this.SettingTypeLabel.Text = "Тип настройки:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateBeginVCLibDateBox.CanShowHintIfEmpty = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(94, 3);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 1;
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateEndVCLibDateBox.CanShowHintIfEmpty = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(324, 3);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 3;
            // 
            // SettingTypeDbcComboBoxTbl
            // 
            this.SettingTypeDbcComboBoxTbl.AutoLoad = true;
            this.SettingTypeDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SettingTypeDbcComboBoxTbl.IsOptional = true;
            this.SettingTypeDbcComboBoxTbl.Location = new System.Drawing.Point(94, 29);
            this.SettingTypeDbcComboBoxTbl.Name = "SettingTypeDbcComboBoxTbl";
            this.SettingTypeDbcComboBoxTbl.Size = new System.Drawing.Size(224, 21);
            this.SettingTypeDbcComboBoxTbl.TabIndex = 5;
            // 
            // ActivitySettingsSetForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(this.SettingTypeDbcComboBoxTbl);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.SettingTypeLabel);
            this.FetchMode = GEst.UI.FetchMode.Manual;
            this.MinimumSize = new System.Drawing.Size(448, 55);
            this.Name = "ActivitySettingsSetForm";
            this.Size = new System.Drawing.Size(448, 55);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

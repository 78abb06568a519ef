namespace ORG.Client
{
    partial class DictBaseForm
    {
        /// <summary> 
        /// Обязательная переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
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

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DictBaseForm));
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
            this.CodeDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.CodeDbcTextBox.TabIndex = 1;
            this.CodeDbcTextBox.WholeWordSearch = null;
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
            this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameDbcTextBox.TabIndex = 3;
            this.NameDbcTextBox.WholeWordSearch = null;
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
            this.DateBeginVCLibDateBox.Appearance = null;
            this.DateBeginVCLibDateBox.BorderlessMode = true;
            this.DateBeginVCLibDateBox.WholeWordSearch = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 60);
            this.DateBeginVCLibDateBox.MaxDate = null;
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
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
            this.DateEndVCLibDateBox.Appearance = null;
            this.DateEndVCLibDateBox.BorderlessMode = true;
            this.DateEndVCLibDateBox.WholeWordSearch = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 85);
            this.DateEndVCLibDateBox.MaxDate = null;
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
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
            this.ShortNameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.ShortNameDbcTextBox.TabIndex = 9;
            this.ShortNameDbcTextBox.WholeWordSearch = null;
            // 
            // DictBaseForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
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
            this.Name = "DictBaseForm";
            this.Size = new System.Drawing.Size(490, 160);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DbcTextBox CodeDbcTextBox;
        private DbcTextBox NameDbcTextBox;
        private VCLibDateBox DateBeginVCLibDateBox;
        private VCLibDateBox DateEndVCLibDateBox;
        private DbcTextBox ShortNameDbcTextBox;
    }
}

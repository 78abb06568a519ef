/*
 * A WinForms edit form with five input controls, each tied to a column of the actor code entity.
 * InitializeComponent creates and places the labels and controls. The InitializeDataBindings
 * override then links each control to its column through StaffPositionFormBase.
 */
using System.Windows.Forms;

using GEst.UI;
using App.Components;
using CustomControls;
using DateBoxes;
using TextBoxes;
using ZENDEVIA.Entities;
using ActorCodeFields = ActorCodeData.ActorCodeEntity;

namespace ActorCodeEditing
{
    /// <summary>
    /// Форма ввода кодов участников системы
    /// </summary>
    public class ActorCodeForm:StaffPositionFormBase
    {
        /// <summary>
        /// This stays null here because InitializeComponent never assigns it, so Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ActorCodeForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each control is bound to its entity column first and then passed to RegisterControl. All
        /// five pairs follow this order.
        /// </summary>
        protected override void InitializeDataBindings()
        {
            this.ActorVCLibLinkBox.Bind(ActorCodeFields.ActorColumn);
            RegisterControl(this.ActorVCLibLinkBox);
            this.DateBeginVCLibDateBox.Bind(ActorCodeFields.DateBeginColumn);
            RegisterControl(this.DateBeginVCLibDateBox);
            this.DateEndVCLibDateBox.Bind(ActorCodeFields.DateEndColumn);
            RegisterControl(this.DateEndVCLibDateBox);
            this.CodeDbcTextBox.Bind(ActorCodeFields.CodeColumn);
            RegisterControl(this.CodeDbcTextBox);
            this.ActorCodeTypeVCLibLinkBox.Bind(ActorCodeFields.ActorCodeTypeColumn);
            RegisterControl(this.ActorCodeTypeVCLibLinkBox);
        }

        /// <summary>
        /// The container is released only on explicit disposal (disposing true) and when it exists.
        /// The base form is always disposed afterwards.
        /// </summary>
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
        /// Требуемый метод конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.ActorLabel = new System.Windows.Forms.Label();
            this.ActorVCLibLinkBox = new CustomControls.LinkBox();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new DateBoxes.DateBox();
            this.CodeLabel = new System.Windows.Forms.Label();
            this.CodeDbcTextBox = new TextBoxes.DbcTextBox();
            this.ActorCodeTypeLabel = new System.Windows.Forms.Label();
            this.ActorCodeTypeVCLibLinkBox = new CustomControls.LinkBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ActorLabel
            // 
            this.ActorLabel.AutoSize = true;
            this.ActorLabel.Location = new System.Drawing.Point(12, 10);
            this.ActorLabel.Name = "ActorLabel";
            this.ActorLabel.Size = new System.Drawing.Size(106, 13);
            this.ActorLabel.TabIndex = 0;
            this.ActorLabel.Text = "Участник системы:";
            // 
            // ActorVCLibLinkBox
            // 
            this.ActorVCLibLinkBox.ReadOnly = true;
            this.ActorVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActorVCLibLinkBox.DisplayMember = "";
            this.ActorVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ActorVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
            this.ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
            this.ActorVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorVCLibLinkBox.TabIndex = 1;
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.AutoSize = true;
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 36);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(74, 13);
            this.DateBeginLabel.TabIndex = 4;
            this.DateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateBeginVCLibDateBox.AllowNull = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 36);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 5;
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.AutoSize = true;
            this.DateEndLabel.Location = new System.Drawing.Point(12, 61);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(92, 13);
            this.DateEndLabel.TabIndex = 6;
            this.DateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateEndVCLibDateBox.AllowNull = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 61);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 7;
            // 
            // CodeLabel
            // 
            this.CodeLabel.AutoSize = true;
            this.CodeLabel.Location = new System.Drawing.Point(12, 86);
            this.CodeLabel.Name = "CodeLabel";
            this.CodeLabel.Size = new System.Drawing.Size(29, 13);
            this.CodeLabel.TabIndex = 8;
            this.CodeLabel.Text = "Код:";
            // 
            // CodeDbcTextBox
            // 
            this.CodeDbcTextBox.Location = new System.Drawing.Point(240, 86);
            this.CodeDbcTextBox.Name = "CodeDbcTextBox";
            this.CodeDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.CodeDbcTextBox.TabIndex = 9;
            // 
            // ActorCodeTypeLabel
            // 
            this.ActorCodeTypeLabel.AutoSize = true;
            this.ActorCodeTypeLabel.Location = new System.Drawing.Point(12, 111);
            this.ActorCodeTypeLabel.Name = "ActorCodeTypeLabel";
            this.ActorCodeTypeLabel.Size = new System.Drawing.Size(158, 13);
            this.ActorCodeTypeLabel.TabIndex = 10;
            this.ActorCodeTypeLabel.Text = "Тип кода участника системы:";
            // 
            // ActorCodeTypeVCLibLinkBox
            // 
            this.ActorCodeTypeVCLibLinkBox.ReadOnly = true;
            this.ActorCodeTypeVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActorCodeTypeVCLibLinkBox.DisplayMember = "";
            this.ActorCodeTypeVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ActorCodeTypeVCLibLinkBox.Location = new System.Drawing.Point(240, 111);
            this.ActorCodeTypeVCLibLinkBox.Name = "ActorCodeTypeVCLibLinkBox";
            this.ActorCodeTypeVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorCodeTypeVCLibLinkBox.TabIndex = 11;
            //
            // ActorCodeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(490, 141);
            this.Controls.Add(this.ActorLabel);
            this.Controls.Add(this.ActorVCLibLinkBox);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(this.CodeLabel);
            this.Controls.Add(this.CodeDbcTextBox);
            this.Controls.Add(this.ActorCodeTypeLabel);
            this.Controls.Add(this.ActorCodeTypeVCLibLinkBox);
            this.FetchMode = GEst.UI.FetchMode.None;
            this.Name = "ActorCodeForm";
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		
        #endregion

        /// <summary>
        /// These are assigned in InitializeComponent. Both LinkBoxes are read-only, and both
        /// DateBoxes accept null.
        /// </summary>
        private Label ActorLabel;
        private LinkBox ActorVCLibLinkBox;
        private Label DateBeginLabel;
        private DateBox DateBeginVCLibDateBox;
        private Label DateEndLabel;
        private DateBox DateEndVCLibDateBox;
        private Label CodeLabel;
        private DbcTextBox CodeDbcTextBox;
        private Label ActorCodeTypeLabel;
        private LinkBox ActorCodeTypeVCLibLinkBox;
    }
}

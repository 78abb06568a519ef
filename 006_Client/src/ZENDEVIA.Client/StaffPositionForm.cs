/*
 * Builds a fixed-layout editor for a staff position record: InitializeComponent creates six
 * labelled input controls, and the InitializeDataBindings override binds each one to a
 * StaffPosition column and registers it with the base form. Both date boxes allow an empty value
 * and show a check box.
 */
using App.Components;
using PropertyName = StaffPositions.StaffPosition;
using CustomControls;
using DateBoxes;
using NumberBoxes;
using TextBoxes;

namespace StaffPositions
{
	public class StaffPositionForm: StaffPositionFormBase
	{
		private System.ComponentModel.IContainer components = null;

		public StaffPositionForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The Bind/RegisterControl pairs follow the controls' top-to-bottom screen and tab order.
		/// </summary>
		protected override void InitializeDataBindings()
		{
			organizationVCLibLinkBox.Bind(PropertyName.OrganizationColumn);
			RegisterControl(organizationVCLibLinkBox);
			staffPositionTypeVCLibLinkBox.Bind(PropertyName.StaffPositionTypeColumn);
			RegisterControl(staffPositionTypeVCLibLinkBox);
			nameDbcTextBox.Bind(PropertyName.NameColumn);
			RegisterControl(nameDbcTextBox);
			rateZENDEVIANumBox.Bind(PropertyName.RateColumn);
			RegisterControl(rateZENDEVIANumBox);
			DateBeginVCLibDateBox.Bind(PropertyName.DateBeginColumn);
			RegisterControl(DateBeginVCLibDateBox);
			DateEndVCLibDateBox.Bind(PropertyName.DateEndColumn);
			RegisterControl(DateEndVCLibDateBox);
		}

		protected override void Dispose(bool disposing)
		{
			// components is only ever null in the shown code, so this check avoids a null call,
			// and base.Dispose still runs.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StaffPositionForm));
			System.Windows.Forms.Label organizationLabel = new System.Windows.Forms.Label();
			organizationVCLibLinkBox = new CustomControls.LinkBox();
			System.Windows.Forms.Label staffPositionTypeLabel = new System.Windows.Forms.Label();
			staffPositionTypeVCLibLinkBox = new CustomControls.LinkBox();
			System.Windows.Forms.Label nameLabel = new System.Windows.Forms.Label();
			nameDbcTextBox = new TextBoxes.DbcTextBox();
			System.Windows.Forms.Label rateLabel = new System.Windows.Forms.Label();
			rateZENDEVIANumBox = new NumberBoxes.NumberBox();
			System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
			DateBeginVCLibDateBox = new DateBoxes.DateBox();
			System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
			DateEndVCLibDateBox = new DateBoxes.DateBox();
			// 
			// errorProvider
			// 
			((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
			SuspendLayout();
			// 
			// organizationLabel
			// 
			organizationLabel.AutoSize = true;
			organizationLabel.Location = new System.Drawing.Point(12, 10);
			organizationLabel.Name = "OrganizationLabel";
			organizationLabel.Size = new System.Drawing.Size(124, 20);
			organizationLabel.TabIndex = 0;
			organizationLabel.Text = "Организация:";
			// 
			// organizationVCLibLinkBox
			// 
			organizationVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
			organizationVCLibLinkBox.Name = "OrganizationVCLibLinkBox";
			organizationVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			organizationVCLibLinkBox.TabIndex = 1;
			// 
			// staffPositionTypeLabel
			// 
			staffPositionTypeLabel.AutoSize = true;
			staffPositionTypeLabel.Location = new System.Drawing.Point(12, 35);
			staffPositionTypeLabel.Name = "StaffPositionTypeLabel";
			staffPositionTypeLabel.Size = new System.Drawing.Size(124, 20);
			staffPositionTypeLabel.TabIndex = 2;
			staffPositionTypeLabel.Text = "Справочник должностей:";
			// 
			// staffPositionTypeVCLibLinkBox
			// 
			staffPositionTypeVCLibLinkBox.Location = new System.Drawing.Point(240, 35);
			staffPositionTypeVCLibLinkBox.Name = "StaffPositionTypeVCLibLinkBox";
			staffPositionTypeVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			staffPositionTypeVCLibLinkBox.TabIndex = 3;
			// 
			// nameLabel
			// 
			nameLabel.AutoSize = true;
			nameLabel.Location = new System.Drawing.Point(12, 60);
			nameLabel.Name = "NameLabel";
			nameLabel.Size = new System.Drawing.Size(124, 20);
			nameLabel.TabIndex = 4;
			nameLabel.Text = "Наименование:";
			// 
			// nameDbcTextBox
			// 
			nameDbcTextBox.BoundPropertyName = null;
			nameDbcTextBox.Location = new System.Drawing.Point(240, 60);
			nameDbcTextBox.Name = "NameDbcTextBox";
			nameDbcTextBox.Size = new System.Drawing.Size(224, 20);
			nameDbcTextBox.TabIndex = 5;
			// 
			// rateLabel
			// 
			rateLabel.AutoSize = true;
			rateLabel.Location = new System.Drawing.Point(12, 85);
			rateLabel.Name = "RateLabel";
			rateLabel.Size = new System.Drawing.Size(124, 20);
			rateLabel.TabIndex = 6;
			rateLabel.Text = "Ставка:";
			// 
			// RateZENDEVIANumBox
			// 
			rateZENDEVIANumBox.BoundPropertyName = null;
			rateZENDEVIANumBox.Location = new System.Drawing.Point(240, 85);
			rateZENDEVIANumBox.Name = "RateZENDEVIANumBox";
			rateZENDEVIANumBox.Size = new System.Drawing.Size(224, 20);
			rateZENDEVIANumBox.TabIndex = 7;
			rateZENDEVIANumBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			// dateBeginVCLibDateBox
			// 
			DateBeginVCLibDateBox.BoundPropertyName = null;
			DateBeginVCLibDateBox.Value = null;
			DateBeginVCLibDateBox.AllowNull = true;
			DateBeginVCLibDateBox.ShowCheckBox = true;
			DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 110);
			DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
			DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
			DateBeginVCLibDateBox.TabIndex = 9;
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
			// dateEndVCLibDateBox
			// 
			DateEndVCLibDateBox.BoundPropertyName = null;
			DateEndVCLibDateBox.Value = null;
			DateEndVCLibDateBox.AllowNull = true;
			DateEndVCLibDateBox.ShowCheckBox = true;
			DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 135);
			DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
			DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
			DateEndVCLibDateBox.TabIndex = 11;
			// 
			// StaffPositionForm
			//
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(organizationLabel);
			Controls.Add(organizationVCLibLinkBox);
			Controls.Add(staffPositionTypeLabel);
			Controls.Add(staffPositionTypeVCLibLinkBox);
			Controls.Add(nameLabel);
			Controls.Add(nameDbcTextBox);
			Controls.Add(rateLabel);
			Controls.Add(rateZENDEVIANumBox);
			Controls.Add(DateBeginLabel);
			Controls.Add(DateBeginVCLibDateBox);
			Controls.Add(DateEndLabel);
			Controls.Add(DateEndVCLibDateBox);
			Name = "StaffPositionForm";
			Size = new System.Drawing.Size(490, 185);
			((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}

		#endregion

		/// <summary>
		/// These stay null until the constructor runs InitializeComponent.
		/// </summary>
		private LinkBox organizationVCLibLinkBox;
		private LinkBox staffPositionTypeVCLibLinkBox;
		private DbcTextBox nameDbcTextBox;
		private NumberBox rateZENDEVIANumBox;
		private DateBox DateBeginVCLibDateBox;
		private DateBox DateEndVCLibDateBox;
	}
}

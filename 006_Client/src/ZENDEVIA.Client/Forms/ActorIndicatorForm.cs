/*
 * Defines a Windows Forms form for editing one actor indicator. InitializeComponent creates the
 * label and editor pairs and lays them out in one column. The InitializeDataBindings override
 * binds each editor to a property of ActorIndicatorMeta and registers it with the base form.
 */
#region Using

using System.Windows.Forms;
using App.Components;
using CustomControls;
using TextBoxes;
using DateBoxes;
using CheckBoxes;
using ListViews = VCLib.Controls;
using Columns;
using DataTypes;
using ActorIndicatorMeta = ActorIndicators.ActorIndicator;

#endregion

namespace ActorIndicatorUI
{
	/// <summary>
	/// Форма универсальной детализации показателя
	/// </summary>
	public class ActorIndicatorForm : StaffPositionFormBase
	{
		/// <summary>
		/// Holds the designer-created components so that Dispose can release them together.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ActorIndicatorForm()
		{
			// Creates every control field; until this runs those fields are null, so binding them
			// only works afterwards.
			InitializeComponent();
		}

		protected override void InitializeDataBindings()
		{
			// Each editor is bound first and then registered, in the same top-to-bottom order as
			// the layout.
			ActorRegistryVCLibLinkBox.Bind(ActorIndicatorMeta.ActorRegistryProperty);
			RegisterControl(ActorRegistryVCLibLinkBox);
			NameDbcTextBox.Bind(ActorIndicatorMeta.NameProperty);
			RegisterControl(NameDbcTextBox);
			UnitVCLibLinkBox.Bind(ActorIndicatorMeta.UnitProperty);
			RegisterControl(UnitVCLibLinkBox);
			ApplyConditionDbcTextBox.Bind(ActorIndicatorMeta.ApplyConditionProperty);
			RegisterControl(ApplyConditionDbcTextBox);
			FormulaDbcTextBox.Bind(ActorIndicatorMeta.FormulaProperty);
			RegisterControl(FormulaDbcTextBox);
			TimeFactorDbcCheckBox.Bind(ActorIndicatorMeta.TimeFactorProperty);
			RegisterControl(TimeFactorDbcCheckBox);
			DateBeginVCLibDateBox.Bind(ActorIndicatorMeta.DateBeginProperty);
			RegisterControl(DateBeginVCLibDateBox);
			DateEndVCLibDateBox.Bind(ActorIndicatorMeta.DateEndProperty);
			RegisterControl(DateEndVCLibDateBox);
			DescrDbcTextBox.Bind(ActorIndicatorMeta.DescrProperty);
			RegisterControl(DescrDbcTextBox);
			// Unlike the other editors, the details list gets a ColumnBinding built by casting the
			// details property to ColumnDataType, not the property itself.
			ActorIndicatorDetailsDbcListView.Bind(new ColumnBinding((ColumnDataType)ActorIndicatorMeta.ActorIndicatorDetailsProperty));
			RegisterControl(ActorIndicatorDetailsDbcListView);
		}

		protected override void Dispose(bool disposing)
		{
			// components is null if InitializeComponent never ran, and it is released only on an
			// explicit dispose.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.ActorRegistryLabel = new System.Windows.Forms.Label();
			this.NameLabel = new System.Windows.Forms.Label();
			this.UnitLabel = new System.Windows.Forms.Label();
			this.ApplyConditionLabel = new System.Windows.Forms.Label();
			this.FormulaLabel = new System.Windows.Forms.Label();
			this.TimeFactorLabel = new System.Windows.Forms.Label();
			this.DateBeginLabel = new System.Windows.Forms.Label();
			this.DateEndLabel = new System.Windows.Forms.Label();
			this.DescrLabel = new System.Windows.Forms.Label();
			this.ActorIndicatorDetailsLabel = new System.Windows.Forms.Label();
			this.ActorRegistryVCLibLinkBox = new CustomControls.LinkBox();
			this.NameDbcTextBox = new TextBoxes.DbcTextBox();
			this.UnitVCLibLinkBox = new CustomControls.LinkBox();
			this.ApplyConditionDbcTextBox = new TextBoxes.DbcTextBox();
			this.FormulaDbcTextBox = new TextBoxes.DbcTextBox();
			this.TimeFactorDbcCheckBox = new CheckBoxes.DbcCheckBox();
			this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
			this.DateEndVCLibDateBox = new DateBoxes.DateBox();
			this.DescrDbcTextBox = new TextBoxes.DbcTextBox();
			this.ActorIndicatorDetailsDbcListView = new ListViews.DbcListView();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.SuspendLayout();
			//
			// ActorRegistryLabel
			//
			this.ActorRegistryLabel.AutoSize = true;
			this.ActorRegistryLabel.Location = new System.Drawing.Point(12, 10);
			this.ActorRegistryLabel.Name = "ActorRegistryLabel";
			this.ActorRegistryLabel.Size = new System.Drawing.Size(107, 13);
			this.ActorRegistryLabel.TabIndex = 0;
			this.ActorRegistryLabel.Text = "Регистр субъектов:";
			//
			// NameLabel
			//
			this.NameLabel.AutoSize = true;
			this.NameLabel.Location = new System.Drawing.Point(12, 35);
			this.NameLabel.Name = "NameLabel";
			this.NameLabel.Size = new System.Drawing.Size(86, 13);
			this.NameLabel.TabIndex = 2;
			this.NameLabel.Text = "Наименование:";
			//
			// UnitLabel
			//
			this.UnitLabel.AutoSize = true;
			this.UnitLabel.Location = new System.Drawing.Point(12, 60);
			this.UnitLabel.Name = "UnitLabel";
			this.UnitLabel.Size = new System.Drawing.Size(112, 13);
			this.UnitLabel.TabIndex = 4;
			this.UnitLabel.Text = "Единица измерения:";
			//
			// ApplyConditionLabel
			//
			this.ApplyConditionLabel.AutoSize = true;
			this.ApplyConditionLabel.Location = new System.Drawing.Point(12, 85);
			this.ApplyConditionLabel.Name = "ApplyConditionLabel";
			this.ApplyConditionLabel.Size = new System.Drawing.Size(119, 13);
			this.ApplyConditionLabel.TabIndex = 6;
			this.ApplyConditionLabel.Text = "Условие применения:";
			//
			// FormulaLabel
			//
			this.FormulaLabel.AutoSize = true;
			this.FormulaLabel.Location = new System.Drawing.Point(12, 110);
			this.FormulaLabel.Name = "FormulaLabel";
			this.FormulaLabel.Size = new System.Drawing.Size(58, 13);
			this.FormulaLabel.TabIndex = 8;
			this.FormulaLabel.Text = "Формула:";
			//
			// TimeFactorLabel
			//
			this.TimeFactorLabel.AutoSize = true;
			this.TimeFactorLabel.Location = new System.Drawing.Point(12, 135);
			this.TimeFactorLabel.Name = "TimeFactorLabel";
			this.TimeFactorLabel.Size = new System.Drawing.Size(97, 13);
			this.TimeFactorLabel.TabIndex = 10;
			this.TimeFactorLabel.Text = "Фактор времени:";
			//
			// DateBeginLabel
			//
			this.DateBeginLabel.AutoSize = true;
			this.DateBeginLabel.Location = new System.Drawing.Point(12, 160);
			this.DateBeginLabel.Name = "DateBeginLabel";
			this.DateBeginLabel.Size = new System.Drawing.Size(74, 13);
			this.DateBeginLabel.TabIndex = 12;
			this.DateBeginLabel.Text = "Дата начала:";
			//
			// DateEndLabel
			//
			this.DateEndLabel.AutoSize = true;
			this.DateEndLabel.Location = new System.Drawing.Point(12, 185);
			this.DateEndLabel.Name = "DateEndLabel";
			this.DateEndLabel.Size = new System.Drawing.Size(92, 13);
			this.DateEndLabel.TabIndex = 14;
			this.DateEndLabel.Text = "Дата окончания:";
			//
			// DescrLabel
			//
			this.DescrLabel.AutoSize = true;
			this.DescrLabel.Location = new System.Drawing.Point(12, 210);
			this.DescrLabel.Name = "DescrLabel";
			this.DescrLabel.Size = new System.Drawing.Size(60, 13);
			this.DescrLabel.TabIndex = 16;
			this.DescrLabel.Text = "Описание:";
			//
			// ActorIndicatorDetailsLabel
			//
			this.ActorIndicatorDetailsLabel.AutoSize = true;
			this.ActorIndicatorDetailsLabel.Location = new System.Drawing.Point(12, 235);
			this.ActorIndicatorDetailsLabel.Name = "ActorIndicatorDetailsLabel";
			this.ActorIndicatorDetailsLabel.Size = new System.Drawing.Size(140, 13);
			this.ActorIndicatorDetailsLabel.TabIndex = 18;
			this.ActorIndicatorDetailsLabel.Text = "Детализация показателя:";
			//
			// ActorRegistryVCLibLinkBox
			//
			this.ActorRegistryVCLibLinkBox.ReadOnly = true;
			this.ActorRegistryVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.ActorRegistryVCLibLinkBox.ExternalAction = "";
			this.ActorRegistryVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ActorRegistryVCLibLinkBox.Location = new System.Drawing.Point(240, 10);
			this.ActorRegistryVCLibLinkBox.Name = "ActorRegistryVCLibLinkBox";
			this.ActorRegistryVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			this.ActorRegistryVCLibLinkBox.TabIndex = 1;
			//
			// NameDbcTextBox
			//
			this.NameDbcTextBox.Location = new System.Drawing.Point(240, 35);
			this.NameDbcTextBox.Name = "NameDbcTextBox";
			this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.NameDbcTextBox.TabIndex = 3;
			//
			// UnitVCLibLinkBox
			//
			this.UnitVCLibLinkBox.ReadOnly = true;
			this.UnitVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.UnitVCLibLinkBox.ExternalAction = "";
			this.UnitVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.UnitVCLibLinkBox.Location = new System.Drawing.Point(240, 60);
			this.UnitVCLibLinkBox.Name = "UnitVCLibLinkBox";
			this.UnitVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			this.UnitVCLibLinkBox.TabIndex = 5;
			//
			// ApplyConditionDbcTextBox
			//
			this.ApplyConditionDbcTextBox.Location = new System.Drawing.Point(240, 85);
			this.ApplyConditionDbcTextBox.Name = "ApplyConditionDbcTextBox";
			this.ApplyConditionDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.ApplyConditionDbcTextBox.TabIndex = 7;
			//
			// FormulaDbcTextBox
			//
			this.FormulaDbcTextBox.Location = new System.Drawing.Point(240, 110);
			this.FormulaDbcTextBox.Name = "FormulaDbcTextBox";
			this.FormulaDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.FormulaDbcTextBox.TabIndex = 9;
			//
			// TimeFactorDbcCheckBox
			//
			this.TimeFactorDbcCheckBox.AutoSize = true;
			this.TimeFactorDbcCheckBox.Location = new System.Drawing.Point(240, 135);
			this.TimeFactorDbcCheckBox.Name = "TimeFactorDbcCheckBox";
			this.TimeFactorDbcCheckBox.Size = new System.Drawing.Size(113, 17);
			this.TimeFactorDbcCheckBox.TabIndex = 11;
			this.TimeFactorDbcCheckBox.Text = "Фактор времени";
			this.TimeFactorDbcCheckBox.ThreeState = true;
			//
			// DateBeginVCLibDateBox
			//
			this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 160);
			this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
			this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
			this.DateBeginVCLibDateBox.TabIndex = 13;
			this.DateBeginVCLibDateBox.UseNullDate = true;
			//
			// DateEndVCLibDateBox
			//
			this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 185);
			this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
			this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
			this.DateEndVCLibDateBox.TabIndex = 15;
			this.DateEndVCLibDateBox.UseNullDate = true;
			//
			// DescrDbcTextBox
			//
			this.DescrDbcTextBox.Location = new System.Drawing.Point(240, 210);
			this.DescrDbcTextBox.Name = "DescrDbcTextBox";
			this.DescrDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.DescrDbcTextBox.TabIndex = 17;
			//
			// ActorIndicatorDetailsDbcListView
			//
			this.ActorIndicatorDetailsDbcListView.AllowDrop = true;
			this.ActorIndicatorDetailsDbcListView.AllowMultipleItemDrag = false;
			this.ActorIndicatorDetailsDbcListView.CheckBoxes = true;
			this.ActorIndicatorDetailsDbcListView.FullRowSelect = true;
			this.ActorIndicatorDetailsDbcListView.ExistingItemDrag = false;
			this.ActorIndicatorDetailsDbcListView.Location = new System.Drawing.Point(240, 235);
			this.ActorIndicatorDetailsDbcListView.Name = "ActorIndicatorDetailsDbcListView2";
			this.ActorIndicatorDetailsDbcListView.ObjectLocator = null;
			this.ActorIndicatorDetailsDbcListView.ShowItemToolTips = true;
			this.ActorIndicatorDetailsDbcListView.Size = new System.Drawing.Size(224, 120);
			this.ActorIndicatorDetailsDbcListView.Style = null;
			this.ActorIndicatorDetailsDbcListView.TabIndex = 19;
			this.ActorIndicatorDetailsDbcListView.UseCompatibleStateImageBehavior = false;
			this.ActorIndicatorDetailsDbcListView.View = System.Windows.Forms.View.Details;
			//
			// ActorIndicatorForm
			//
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(490, 385);
			this.Controls.Add(this.ActorRegistryLabel);
			this.Controls.Add(this.ActorRegistryVCLibLinkBox);
			this.Controls.Add(this.NameLabel);
			this.Controls.Add(this.NameDbcTextBox);
			this.Controls.Add(this.UnitLabel);
			this.Controls.Add(this.UnitVCLibLinkBox);
			this.Controls.Add(this.ApplyConditionLabel);
			this.Controls.Add(this.ApplyConditionDbcTextBox);
			this.Controls.Add(this.FormulaLabel);
			this.Controls.Add(this.FormulaDbcTextBox);
			this.Controls.Add(this.TimeFactorLabel);
			this.Controls.Add(this.TimeFactorDbcCheckBox);
			this.Controls.Add(this.DateBeginLabel);
			this.Controls.Add(this.DateBeginVCLibDateBox);
			this.Controls.Add(this.DateEndLabel);
			this.Controls.Add(this.DateEndVCLibDateBox);
			this.Controls.Add(this.DescrLabel);
			this.Controls.Add(this.DescrDbcTextBox);
			this.Controls.Add(this.ActorIndicatorDetailsLabel);
			this.Controls.Add(this.ActorIndicatorDetailsDbcListView);
			this.FetchMode = GEst.UI.FetchMode.Search;
			this.Name = "ActorIndicatorForm";
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Each Label is paired with the editor declared after it, one row per pair, rows 25 pixels
		/// apart starting at y=10.
		/// </summary>
		private Label ActorRegistryLabel;
		private LinkBox ActorRegistryVCLibLinkBox;
		private Label NameLabel;
		private DbcTextBox NameDbcTextBox;
		private Label UnitLabel;
		private LinkBox UnitVCLibLinkBox;
		private Label ApplyConditionLabel;
		private DbcTextBox ApplyConditionDbcTextBox;
		private Label FormulaLabel;
		private DbcTextBox FormulaDbcTextBox;
		private Label TimeFactorLabel;
		private DbcCheckBox TimeFactorDbcCheckBox;
		private Label DateBeginLabel;
		private DateBox DateBeginVCLibDateBox;
		private Label DateEndLabel;
		private DateBox DateEndVCLibDateBox;
		private Label DescrLabel;
		private DbcTextBox DescrDbcTextBox;
		private Label ActorIndicatorDetailsLabel;
		private DbcListView ActorIndicatorDetailsDbcListView;
	}
}

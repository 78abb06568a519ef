/*
 * An editor form for an activity classifier record. It binds an entity link box, two checkboxes
 * and an alias text box to the record's columns and registers each control with the base form.
 * When the linked entity changes, the alias is rebuilt from that entity's name.
 */
namespace ActivityClassifier
{
	using System;
	using System.Linq;
	using System.Windows.Forms;
	using VCLib.Client.Forms;
	using ZENDEVIA.Entities;

	using VCLib.Expressions;

	using VCLib.Client;

	using App.Components;

	using TextBoxes;

	using ActivityType = ActivityClassifierModels.ActivityClassifierEntity;

	using GEst.UI;

	public class ActivityClassifierForm : StaffPositionFormBase
	{
		#region Constructors

		public ActivityClassifierForm()
		{
			InitializeComponent();
		}

		#endregion

		#region Properties

		/// <summary>
		/// A hard cast, so it throws InvalidCastException if Entity holds any other type.
		/// </summary>
		private ActivityType TypedEntity
		{
			get { return (ActivityType)Entity; }
		}

		#endregion

		#region Methods

		protected override void InitializeDataBindings()
		{
			EntitiesVCLibLinkBox.Bind(ActivityType.EntitiesColumn);
			// Only records whose name inherits from the given constant can be picked.
			EntitiesVCLibLinkBox.Filter = new Condition(
				LexemRecord.NameField
				, new ConstantValue("ORG.DICT_BASE")
				, ConditionOperator.Inherits);
			RegisterControl(EntitiesVCLibLinkBox);

			IsRequiredDbcCheckBox.Bind(ActivityType.IsRequiredColumn);
			RegisterControl(IsRequiredDbcCheckBox);

			IsActiveDbcCheckBox.Bind(ActivityType.IsActiveColumn);
			RegisterControl(IsActiveDbcCheckBox);

			AliasDbcTextBox.Bind(ActivityType.AliasColumn);
			RegisterControl(AliasDbcTextBox);
		}

		#region EventHandlers

		private void EntitiesVCLibLinkBox_TextChanged(object sender, EventArgs e)
		{
			// With no linked entity the alias is left as it is, but the box is still refreshed.
			if (TypedEntity.Entities() != null)
			{
				// RemoveEmptyEntries drops the parts between doubled or edge underscores, so every
				// part has at least one character for Substring below.
				var ids = TypedEntity.Entities().Name.Value.ToString().Trim().Split(
					new[] { '_' }
					, StringSplitOptions.RemoveEmptyEntries);

				// Each part gets an upper-case first letter and a lower-case rest, and the parts
				// are joined with commas. For example, "staff__POSITION" becomes "Staff,Position".
				TypedEntity.Alias().Value = string.Join(",", ids.Select(s => s.Substring(0, 1).ToUpper() + s.ToLower().Substring(1)));
			}

			AliasDbcTextBox.Refresh();
		}

		#endregion

		#endregion


        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Contained components are released only on explicit disposal. The base class handles
            // the rest.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.EntitiesLabel = new System.Windows.Forms.Label();
            this.EntitiesVCLibLinkBox = new EntityLinkBox();
            this.IsRequiredDbcCheckBox = new DbcCheckBox();
            this.IsActiveDbcCheckBox = new DbcCheckBox();
            this.NameLabel = new System.Windows.Forms.Label();
            this.AliasDbcTextBox = new TextBoxes.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // EntitiesLabel
            // 
            this.EntitiesLabel.AutoSize = true;
            this.EntitiesLabel.Location = new System.Drawing.Point(12, 10);
            this.EntitiesLabel.Name = "EntitiesLabel";
            this.EntitiesLabel.Size = new System.Drawing.Size(57, 13);
            this.EntitiesLabel.TabIndex = 0;
            this.EntitiesLabel.Text = "Сущность";
            // 
            // EntitiesVCLibLinkBox
            // 
            this.EntitiesVCLibLinkBox.ReadOnly = true;
            this.EntitiesVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EntitiesVCLibLinkBox.EntityClassFullName = "";
            this.EntitiesVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EntitiesVCLibLinkBox.Location = new System.Drawing.Point(95, 7);
            this.EntitiesVCLibLinkBox.Name = "EntitiesVCLibLinkBox";
            this.EntitiesVCLibLinkBox.Size = new System.Drawing.Size(204, 20);
            this.EntitiesVCLibLinkBox.TabIndex = 1;
            this.EntitiesVCLibLinkBox.TextChanged += new System.EventHandler(this.EntitiesVCLibLinkBox_TextChanged);
            // 
            // IsRequiredDbcCheckBox
            // 
            this.IsRequiredDbcCheckBox.AutoSize = true;
            this.IsRequiredDbcCheckBox.Location = new System.Drawing.Point(305, 9);
            this.IsRequiredDbcCheckBox.Name = "IsRequiredDbcCheckBox";
            this.IsRequiredDbcCheckBox.Size = new System.Drawing.Size(101, 17);
            this.IsRequiredDbcCheckBox.TabIndex = 2;
            this.IsRequiredDbcCheckBox.Text = "Обязательный";
            this.IsRequiredDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.AutoSize = true;
            this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(412, 9);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(76, 17);
            this.IsActiveDbcCheckBox.TabIndex = 3;
            this.IsActiveDbcCheckBox.Text = "Активный";
            this.IsActiveDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(12, 36);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(77, 13);
            this.NameLabel.TabIndex = 4;
            this.NameLabel.Text = "Имя атрибута";
            // 
            // AliasDbcTextBox
            // 
            this.AliasDbcTextBox.Location = new System.Drawing.Point(95, 33);
            this.AliasDbcTextBox.Name = "AliasDbcTextBox";
            this.AliasDbcTextBox.Size = new System.Drawing.Size(204, 20);
            this.AliasDbcTextBox.TabIndex = 5;
            // 
            // ActivityClassifierForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.NameLabel);
            this.Controls.Add(this.AliasDbcTextBox);
            this.Controls.Add(this.IsActiveDbcCheckBox);
            this.Controls.Add(this.EntitiesLabel);
            this.Controls.Add(this.EntitiesVCLibLinkBox);
            this.Controls.Add(this.IsRequiredDbcCheckBox);
            this.FetchMode = GEst.UI.FetchMode.Default;
            this.ClientSize = new System.Drawing.Size(492, 58);
            this.Name = "ActivityClassifierForm";
            this.Size = new System.Drawing.Size(492, 58);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private EntityLinkBox EntitiesVCLibLinkBox;
        private Label EntitiesLabel;
        private DbcCheckBox IsRequiredDbcCheckBox;
        private DbcCheckBox IsActiveDbcCheckBox;
        private Label NameLabel;
        private TextBoxes.DbcTextBox AliasDbcTextBox;
	}
}

/*
 * An editor form for one actualization setting record. It binds the name, description, active
 * flag, trigger entity, linked trigger entities list and a filter editor to columns of the edited
 * entity. Whenever the trigger entity changes, and once on load, the filter editor is locked and
 * then re-typed from the trigger's object path. A user edit of the trigger also clears the filter.
 * The fill button runs a server process for the record and is enabled only for records that are
 * already saved.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VCLib.Client;
using VCLib.Common;
using VCLib.Expressions;
using VCLib.Entities;
using ZENDEVIA.Entities;
using ORG.Client;
using GEst.UI;
using IxbeVel.Client;
using App.Components;
using TextBoxes;
using EntityActualizationForms;
using SchemeActualizationElementGroup = ActualInformationSettings.ActualInformationSetting;

namespace ActualInformationSettings
{
    /// <summary>
    /// Each bound control is also passed to RegisterControl, so the base form takes it into its
    /// handling of the edited entity.
    /// </summary>
    public class ActualInformationSettingForm : StaffPositionFormBase
    {
        private DbcTextBox NameDbcTextBox;
        private DbcTextBox DescrDbcTextBox;
        private DbcFilterEditor LexemDbcFilterEditor;
        private DbcCheckBox IsActiveDbcCheckBox;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label DescrLabel;
        private System.Windows.Forms.Panel panel1;
        private ActualizationTriggerEntityForm ActualizationTriggerForm;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DbcListView TriggerEntitiesDbcListView;
        private System.Windows.Forms.ColumnHeader SchemeColumnHeader;
        private System.Windows.Forms.ColumnHeader EntityColumnHeader;
        private System.Windows.Forms.ColumnHeader PathColumnHeader;
        private System.Windows.Forms.Button ActualizeButton;
        private IContainer components = null;

        public ActualInformationSettingForm()
        {
            this.InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            this.NameDbcTextBox.Bind(SchemeActualizationElementGroup.NameColumn);
            this.RegisterControl(this.NameDbcTextBox);
            this.DescrDbcTextBox.Bind(SchemeActualizationElementGroup.DescrColumn);
            this.RegisterControl(this.DescrDbcTextBox);
            this.LexemDbcFilterEditor.Bind(SchemeActualizationElementGroup.LexemColumn);
            this.LexemDbcFilterEditor.AutoApply = true;
            this.RegisterControl(this.LexemDbcFilterEditor);
            this.IsActiveDbcCheckBox.Bind(SchemeActualizationElementGroup.IsActiveColumn);
            this.RegisterControl(this.IsActiveDbcCheckBox);
            this.ActualizationTriggerForm.Bind(SchemeActualizationElementGroup.ActualizationTriggerEntityColumn);
            this.RegisterControl(this.ActualizationTriggerForm);
            this.TriggerEntitiesDbcListView.Bind(SchemeActualizationElementGroup.ActualizationTriggerEntitysColumn);
            // The three bindings line up, in order, with the scheme, entity and path column
            // headers added in InitializeComponent.
            this.TriggerEntitiesDbcListView.DisplayColumns = new ColumnBindingCollection(new ColumnBinding[]
            {
                new ColumnBinding(new ParameterItem[] { EntityDescriptor.EntitiesColumn, LexemRecord.NameField }), // VCLib.ENTITIES has no scheme record: its Name (SCHEMA.TABLE) names it
                new ColumnBinding(new ParameterItem[] { EntityDescriptor.EntitiesColumn, LexemRecord.NameField }),
                new ColumnBinding(EntityDescriptor.PathToObjectColumn)
            });
            // this.TriggerEntitiesDbcListView.WhereCondition = new EqualsCondition(EntityDescriptor.IsDeleted, new ConstantValue(false)); // ZENDEVIA.ACTUALIZATION_TRIGGER_ENTITY has no IsDeleted field
            this.RegisterControl(this.TriggerEntitiesDbcListView);
        }

        public override void OnLoaded()
        {
            // The form passes itself as sender, so the filter editor gets its entity type without
            // the saved filter being cleared.
            this.ActualizationTriggerForm_OnEdited(this, EventArgs.Empty);
            // A new record is not yet saved, so it cannot be filled.
            this.ActualizeButton.Enabled = !this.Entity.IsNew;
            base.OnLoaded();
        }

        private void ActualizationTriggerForm_OnEdited(object sender, EventArgs e)
        {
            // Locking comes first, so the editor stays locked whenever no trigger is set, its path
            // or entities are empty, or resolution throws.
            this.LexemDbcFilterEditor.Locked = true;
            EntityDescriptor entity = this.Entity.GetProperty(SchemeActualizationElementGroup.ActualizationTriggerEntityColumn) as EntityDescriptor;

            if (entity != null)
            {
                if (entity.Entities != null && !string.IsNullOrEmpty((string)entity.PathToObject.Value))
                {
                    try
                    {
                        // The path text is parsed into a column binding and resolved starting from
                        // the object definition named by the trigger's entities. The type it
                        // reaches becomes the type the filter is written against.
                        ColumnBinding columnBinding = ColumnBinding.Parse((string)entity.PathToObject.Value);
                        ObjectDefinition target = columnBinding.Resolve(ObjectDefinition.Get((string)entity.Entities.Name.Value));
                        this.LexemDbcFilterEditor.EntityType = target.Type;
                        this.LexemDbcFilterEditor.Locked = false;
                    }
                    catch (Exception ex)
                    {
                        // Only the innermost exception's message is shown, and the editor stays
                        // locked.
                        ErrorHandler.Show(ex.GetBaseException().Message, "ActualizationTriggerForm_OnEdited");
                    }
                }

                // The clear runs for every change raised by the trigger form, even when resolution
                // failed, because the old filter may refer to a different type.
                if (!(sender == this))
                {
                    this.LexemDbcFilterEditor.Clear();
                }
            }
        }

        private void ActualizeButton_Click(object sender, EventArgs e)
        {
            // Sends the named process with the edited entity as its argument. The cast to
            // ModuleDescriptor throws if the entity is not of that type.
            ServerChannel.Current.Execute(new Process("ActualizeAllObjectsProcess", (ModuleDescriptor)this.Entity));
        }

        /// <summary>
        /// Frees the designer component container only on an explicit dispose, then lets the base
        /// form release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.NameLabel = new System.Windows.Forms.Label();
            this.DescrLabel = new System.Windows.Forms.Label();
            this.NameDbcTextBox = new DbcTextBox();
            this.DescrDbcTextBox = new DbcTextBox();
            this.LexemDbcFilterEditor = new DbcFilterEditor();
            this.IsActiveDbcCheckBox = new DbcCheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ActualizationTriggerForm = new ActualizationTriggerEntityForm();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.TriggerEntitiesDbcListView = new DbcListView();
            this.SchemeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.EntityColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.PathColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.ActualizeButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(3, 6);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(83, 13);
            this.NameLabel.TabIndex = 2;
            this.NameLabel.Text = "Наименование";
            // 
            // DescrLabel
            // 
            this.DescrLabel.AutoSize = true;
            this.DescrLabel.Location = new System.Drawing.Point(3, 31);
            this.DescrLabel.Name = "DescrLabel";
            this.DescrLabel.Size = new System.Drawing.Size(57, 13);
            this.DescrLabel.TabIndex = 4;
            this.DescrLabel.Text = "Описание";
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(92, 3);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(288, 20);
            this.NameDbcTextBox.TabIndex = 3;
            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(92, 28);
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(288, 20);
            this.DescrDbcTextBox.TabIndex = 5;
            // 
            // LexemDbcFilterEditor
            // 
            this.LexemDbcFilterEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LexemDbcFilterEditor.EntityType = null;
            this.LexemDbcFilterEditor.IsActive = false;
            this.LexemDbcFilterEditor.Location = new System.Drawing.Point(3, 3);
            this.LexemDbcFilterEditor.Name = "LexemDbcFilterEditor";
            this.LexemDbcFilterEditor.ShowToolbar = false;
            this.LexemDbcFilterEditor.Size = new System.Drawing.Size(562, 264);
            this.LexemDbcFilterEditor.TabIndex = 0;
            // 
            // IsActiveDbcCheckBox
            // 
            this.IsActiveDbcCheckBox.AutoSize = true;
            this.IsActiveDbcCheckBox.Location = new System.Drawing.Point(386, 5);
            this.IsActiveDbcCheckBox.Name = "IsActiveDbcCheckBox";
            this.IsActiveDbcCheckBox.Size = new System.Drawing.Size(68, 17);
            this.IsActiveDbcCheckBox.TabIndex = 8;
            this.IsActiveDbcCheckBox.Text = "Активно";
            this.IsActiveDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ActualizeButton);
            this.panel1.Controls.Add(this.ActualizationTriggerForm);
            this.panel1.Controls.Add(this.DescrDbcTextBox);
            this.panel1.Controls.Add(this.IsActiveDbcCheckBox);
            this.panel1.Controls.Add(this.DescrLabel);
            this.panel1.Controls.Add(this.NameDbcTextBox);
            this.panel1.Controls.Add(this.NameLabel);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(576, 114);
            this.panel1.TabIndex = 0;
            // 
            // ActualizationTriggerForm
            // 
            this.ActualizationTriggerForm.Entity = null;
            this.ActualizationTriggerForm.Entity = null;
            this.ActualizationTriggerForm.IsEditing = false;
            this.ActualizationTriggerForm.IsolationLevel = System.Data.IsolationLevel.Unspecified;
            this.ActualizationTriggerForm.Location = new System.Drawing.Point(0, 54);
            this.ActualizationTriggerForm.MinimumSize = new System.Drawing.Size(416, 52);
            this.ActualizationTriggerForm.Name = "ActualizationTriggerForm";
            this.ActualizationTriggerForm.ShowCaption = true;
            this.ActualizationTriggerForm.Size = new System.Drawing.Size(576, 54);
            this.ActualizationTriggerForm.TabIndex = 10;
            this.ActualizationTriggerForm.DataChanged += new System.EventHandler(this.ActualizationTriggerForm_OnEdited);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 114);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(576, 296);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.LexemDbcFilterEditor);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(568, 270);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Лексема";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.TriggerEntitiesDbcListView);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(568, 270);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Связанные сущности";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // TriggerEntitiesDbcListView
            // 
            this.TriggerEntitiesDbcListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.SchemeColumnHeader,
            this.EntityColumnHeader,
            this.PathColumnHeader});
            this.TriggerEntitiesDbcListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TriggerEntitiesDbcListView.FullRowSelect = true;
            this.TriggerEntitiesDbcListView.GridLines = true;
            this.TriggerEntitiesDbcListView.HideSelection = false;
            this.TriggerEntitiesDbcListView.Location = new System.Drawing.Point(3, 3);
            this.TriggerEntitiesDbcListView.MultiSelect = false;
            this.TriggerEntitiesDbcListView.Name = "TriggerEntitiesDbcListView";
            this.TriggerEntitiesDbcListView.ParentObject = null;
            this.TriggerEntitiesDbcListView.Size = new System.Drawing.Size(562, 264);
            this.TriggerEntitiesDbcListView.Sorter = null;
            this.TriggerEntitiesDbcListView.TabIndex = 0;
            this.TriggerEntitiesDbcListView.UseCompatibleStateImageBehavior = false;
            this.TriggerEntitiesDbcListView.View = System.Windows.Forms.View.Details;
            this.TriggerEntitiesDbcListView.WhereCondition = null;
            // 
            // SchemeColumnHeader
            // 
            this.SchemeColumnHeader.Text = "Схема";
            this.SchemeColumnHeader.Width = 89;
            // 
            // EntityColumnHeader
            // 
            this.EntityColumnHeader.Text = "Сущность";
            this.EntityColumnHeader.Width = 165;
            // 
            // PathColumnHeader
            // 
            this.PathColumnHeader.Text = "Путь до объекта";
            this.PathColumnHeader.Width = 279;
            // 
            // ActualizeButton
            // 
            this.ActualizeButton.Location = new System.Drawing.Point(386, 26);
            this.ActualizeButton.Name = "ActualizeButton";
            this.ActualizeButton.Size = new System.Drawing.Size(78, 23);
            this.ActualizeButton.TabIndex = 11;
            this.ActualizeButton.Text = "Заполнить";
            this.ActualizeButton.UseVisualStyleBackColor = true;
            this.ActualizeButton.Click += new System.EventHandler(this.ActualizeButton_Click);
            // 
            // ActualInformationSettingForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FetchMode = GEst.UI.FetchMode.None;
            this.MinimumSize = new System.Drawing.Size(576, 410);
            this.Name = "ActualInformationSettingForm";
            this.Size = new System.Drawing.Size(576, 410);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}

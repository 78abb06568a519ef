/*
 * A WinForms editor panel for an entity descriptor binds an entity link box and an object-path
 * text box to the descriptor's columns. It keeps the two inputs apart. Choosing an entity enables
 * the "..." button and locks manual path entry. The button opens an EntityUnitOfWork column
 * picker, and its pick fills the path box. A non-empty path in turn locks the entity link box.
 */
using App.Components;
using ORG.Client.GEstUI;
using ZENDEVIA.Client.Schema;
using ZENDEVIA.Entities;
using System;
using System.Windows.Forms;
using VCLib.Client.Windows;
using VCLib.Common.Winforms;
using VCLib.Entities;

namespace EntityActualizationForms
{
    public class ActualizationTriggerEntityForm : StaffPositionFormBase
    {
        private EntityLinkBox EntitiesVCLibLinkBox;
        private Label EntitiesLabel;
        private Button SetDAttrButton;
        private Label DictionaryAttributePathLabel;
        private TextBoxes.DbcTextBox MainObjectPathDbcTextBox;

        #region Свойства
        /// <summary>
        /// Casts the base Entity, so the form throws InvalidCastException if it is given any entity
        /// that is not an EntityDescriptor.
        /// </summary>
        private EntityDescriptor _actTriggerEntity { get { return (EntityDescriptor)Entity; } }
        #endregion

        private System.ComponentModel.IContainer components = null;

        public ActualizationTriggerEntityForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация элементов формы
        /// </summary>
        protected override void InitializeDataBindings()
        {
            EntitiesVCLibLinkBox.Bind(EntityDescriptor.EntitiesColumn);
            RegisterControl(EntitiesVCLibLinkBox);
            MainObjectPathDbcTextBox.Bind(EntityDescriptor.PathToObjectColumn);
            RegisterControl(MainObjectPathDbcTextBox);
        }

        /// <summary>
        /// Handlers are forwarded to the inherited changeNotifier's Changed event rather than
        /// stored on the form.
        /// </summary>
        public override event EventHandler DataChanged
        {
            add { changeNotifier.Changed += value; }
            remove { changeNotifier.Changed -= value; }
        }

        public override void OnLoaded()
        {
            // Passing this as sender sets the enabled states for the loaded entity without
            // clearing its stored path.
            EntitiesVCLibLinkBox_ValueChanged(this, EventArgs.Empty);
            base.OnLoaded();
        }

        #region EVENTS

        private void EntitiesVCLibLinkBox_ValueChanged(object sender, EventArgs e)
        {
            SetDAttrButton.Enabled = _actTriggerEntity.Entities != null;
            MainObjectPathDbcTextBox.Enabled = _actTriggerEntity.Entities == null;
            // Only a real edit from the link box clears the path, so a path picked for one entity
            // never outlives a change of entity.
            if (sender != this)
            {
                _actTriggerEntity.PathToObject.Value = null;
                MainObjectPathDbcTextBox.Clear();
            }
        }

        private void SetDAttrButton_Click(object sender, EventArgs e)
        {
            EntityUnitOfWork cls = new EntityUnitOfWork();
            try
            {
                cls.ShowVirtualColumns = false;
                cls.ShowSystemColumns = false;
                cls.ShowCollections = false;
                // The picker offers single reference columns only, with virtual, system and
                // collection columns hidden.
                cls.ReferencesOnly = true;
                cls.AllowMultiSelect = false;
                ColumnBinding composition = null;

                // An existing path is parsed to preselect it in the picker; if parsing fails, the
                // error is shown and the picker opens with nothing preselected.
                if (!string.IsNullOrEmpty((string)_actTriggerEntity.PathToObject.Value))
                {
                    try
                    {
                        composition = ColumnBinding.Parse((string)_actTriggerEntity.PathToObject.Value);
                    }
                    catch (Exception x)
                    {
                        ErrorHandler.Show(x.ToString(), "SetDAttrButton_Click");
                    }
                }

                cls.Initialize((string)_actTriggerEntity.Entities?.Name.Value, composition);
                // Any result that is not a ColumnBinding leaves the current text as it is.
                var dictAttribute = cls.Select(true) as ColumnBinding;
                if (dictAttribute != null)
                {
                    // Setting Text raises TextChanged, which then disables the entity link box.
                    MainObjectPathDbcTextBox.Text = dictAttribute.Path;
                }
            }
            finally
            {
                if (cls != null)
                {
                    cls.Dispose();
                }
            }
        }

        private void MainObjectPathDbcTextBox_TextChanged(object sender, EventArgs e)
        {
            EntitiesVCLibLinkBox.Enabled = string.IsNullOrEmpty(MainObjectPathDbcTextBox.Text);
        }
        #endregion

        #region Методы

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The link box's ValueEdited event, not a value-changed event, drives
        /// EntitiesVCLibLinkBox_ValueChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this.EntitiesLabel = new System.Windows.Forms.Label();
            this.EntitiesVCLibLinkBox = new EntityLinkBox();
            this.SetDAttrButton = new System.Windows.Forms.Button();
            this.DictionaryAttributePathLabel = new System.Windows.Forms.Label();
            this.MainObjectPathDbcTextBox = new TextBoxes.DbcTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // EntitiesLabel
            // 
            this.EntitiesLabel.AutoSize = true;
            this.EntitiesLabel.Location = new System.Drawing.Point(3, 6);
            this.EntitiesLabel.Name = "EntitiesLabel";
            this.EntitiesLabel.Size = new System.Drawing.Size(57, 13);
            this.EntitiesLabel.TabIndex = 2;
            this.EntitiesLabel.Text = "Сущность";
            // 
            // EntitiesVCLibLinkBox
            // 
            this.EntitiesVCLibLinkBox.AutoSize = true;
            this.EntitiesVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EntitiesVCLibLinkBox.Caption = "";
            this.EntitiesVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EntitiesVCLibLinkBox.Location = new System.Drawing.Point(156, 3);
            this.EntitiesVCLibLinkBox.Name = "EntitiesVCLibLinkBox";
            this.EntitiesVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.EntitiesVCLibLinkBox.TabIndex = 3;
            this.EntitiesVCLibLinkBox.ValueEdited += new System.EventHandler(this.EntitiesVCLibLinkBox_ValueChanged);
            // 
            // SetDAttrButton
            // 
            this.SetDAttrButton.Location = new System.Drawing.Point(386, 27);
            this.SetDAttrButton.Name = "SetDAttrButton";
            this.SetDAttrButton.Size = new System.Drawing.Size(27, 23);
            this.SetDAttrButton.TabIndex = 13;
            this.SetDAttrButton.Text = "...";
            this.SetDAttrButton.UseVisualStyleBackColor = true;
            this.SetDAttrButton.Click += new System.EventHandler(this.SetDAttrButton_Click);
            // 
            // DictionaryAttributePathLabel
            // 
            this.DictionaryAttributePathLabel.AutoSize = true;
            this.DictionaryAttributePathLabel.Location = new System.Drawing.Point(3, 32);
            this.DictionaryAttributePathLabel.Name = "DictionaryAttributePathLabel";
            this.DictionaryAttributePathLabel.Size = new System.Drawing.Size(147, 13);
            this.DictionaryAttributePathLabel.TabIndex = 11;
            this.DictionaryAttributePathLabel.Text = "Путь до основного объекта";
            // 
            // MainObjectPathDbcTextBox
            // 
            this.MainObjectPathDbcTextBox.Location = new System.Drawing.Point(156, 29);
            this.MainObjectPathDbcTextBox.Name = "MainObjectPathDbcTextBox";
            this.MainObjectPathDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.MainObjectPathDbcTextBox.TabIndex = 12;
            this.MainObjectPathDbcTextBox.TextChanged += new System.EventHandler(this.MainObjectPathDbcTextBox_TextChanged);
            // 
            // ActualizationTriggerEntityForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.SetDAttrButton);
            this.Controls.Add(this.DictionaryAttributePathLabel);
            this.Controls.Add(this.MainObjectPathDbcTextBox);
            this.Controls.Add(this.EntitiesLabel);
            this.Controls.Add(this.EntitiesVCLibLinkBox);
            this.FetchMode = GEst.UI.FetchMode.None;
            this.MinimumSize = new System.Drawing.Size(416, 52);
            this.Name = "ActualizationTriggerEntityForm";
            this.Size = new System.Drawing.Size(416, 52);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

/*
 * Input form for an activity value, with editors for the activity, its unit and a numeric value.
 * InitializeComponent creates and lays out these editors. InitializeDataBindings then binds each
 * one to its key on ActivityValue and registers it with the StaffPositionFormBase base.
 */
namespace ActivityValueForms
{
    using System.ComponentModel;
    using App.Components;
    using BindingUpdateMode = ActivityValues.ActivityValue;
    using CustomControls;
    using NumberBoxes;

    /// <summary>
    /// Представляет форму ввода значения вида деятельности
    /// </summary>
    public class ActivityValueForm : StaffPositionFormBase
    {
        private LinkBox activityLinkBox;
        private LinkBox activityUnitLinkBox;
        /// <summary>
        /// The numeric editor starts with a null Value, so it stays empty until bound data fills
        /// it.
        /// </summary>
        private NumberBox valueNumberBox;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор инициализации формы
        /// </summary>
        public ActivityValueForm()
        {
            // Builds the controls that InitializeDataBindings later uses.
            InitializeComponent();
        }

        /// <summary>
        /// Настраивает привязку элементов управления формы к данным
        /// </summary>
        protected override void InitializeDataBindings()
        {
            // Needs the fields set by InitializeComponent; any earlier call would hit null
            // controls.
            activityLinkBox.Bind(BindingUpdateMode.ActivityKey);
            RegisterControl(activityLinkBox);
            activityUnitLinkBox.Bind(BindingUpdateMode.ActivityUnitKey);
            RegisterControl(activityUnitLinkBox);
            valueNumberBox.Bind(BindingUpdateMode.ValueKey);
            RegisterControl(valueNumberBox);
        }

        /// <summary>
        /// Срабатывает при необходимости освободить неуправляемые ресурсы формы
        /// </summary>
        /// <param name="disposing">Признак освобождения ресурсов</param>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // The base cleanup runs in both cases.
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором форм Windows

        /// <summary>
        /// Данный метод является обязательным для поддержки Конструктора - не изменяйте
        /// содержимое данного метода при помощи редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(ActivityValueForm));
            System.Windows.Forms.Label activityLabel = new System.Windows.Forms.Label();
            activityLinkBox = new LinkBox();
            System.Windows.Forms.Label activityUnitLabel = new System.Windows.Forms.Label();
            activityUnitLinkBox = new LinkBox();
            System.Windows.Forms.Label valueLabel = new System.Windows.Forms.Label();
            valueNumberBox = new NumberBox();
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).BeginInit();
            this.SuspendLayout();
            ///
            // ActivityLabel
            ///
            activityLabel.AutoSize = true;
            activityLabel.Location = new System.Drawing.Point(12, 10);
            activityLabel.Name = "ActivityLabel";
            activityLabel.Size = new System.Drawing.Size(124, 20);
            activityLabel.TabIndex = 0;
            activityLabel.Text = "Вид деятельности:";
            ///
            // ActivityVCLibLinkBox
            ///
            activityLinkBox.Location = new System.Drawing.Point(240, 10);
            activityLinkBox.Name = "ActivityVCLibLinkBox";
            activityLinkBox.Size = new System.Drawing.Size(224, 20);
            activityLinkBox.TabIndex = 1;
            ///
            // ActivityUnitLabel
            ///
            activityUnitLabel.AutoSize = true;
            activityUnitLabel.Location = new System.Drawing.Point(12, 35);
            activityUnitLabel.Name = "ActivityUnitLabel";
            activityUnitLabel.Size = new System.Drawing.Size(124, 20);
            activityUnitLabel.TabIndex = 2;
            activityUnitLabel.Text = "Единица учета вида деятельности:";
            ///
            // ActivityUnitVCLibLinkBox
            ///
            activityUnitLinkBox.Location = new System.Drawing.Point(240, 35);
            activityUnitLinkBox.Name = "ActivityUnitVCLibLinkBox";
            activityUnitLinkBox.Size = new System.Drawing.Size(224, 20);
            activityUnitLinkBox.TabIndex = 3;
            ///
            // ValueLabel
            ///
            valueLabel.AutoSize = true;
            valueLabel.Location = new System.Drawing.Point(12, 60);
            valueLabel.Name = "ValueLabel";
            valueLabel.Size = new System.Drawing.Size(124, 20);
            valueLabel.TabIndex = 4;
            valueLabel.Text = "Значение:";
            ///
            // ValueZENDEVIANumBox
            ///
            valueNumberBox.Location = new System.Drawing.Point(240, 60);
            valueNumberBox.Name = "ValueZENDEVIANumBox";
            valueNumberBox.Value = null;
            valueNumberBox.Size = new System.Drawing.Size(224, 20);
            valueNumberBox.TabIndex = 5;
            valueNumberBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            ///
            // ActivityValueForm
            ///
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(activityLabel);
            this.Controls.Add(activityLinkBox);
            this.Controls.Add(activityUnitLabel);
            this.Controls.Add(activityUnitLinkBox);
            this.Controls.Add(valueLabel);
            this.Controls.Add(valueNumberBox);
            this.Name = "ActivityValueForm";
            this.ClientSize = new System.Drawing.Size(490, 110);
            ((System.ComponentModel.ISupportInitialize)this.errorProvider).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

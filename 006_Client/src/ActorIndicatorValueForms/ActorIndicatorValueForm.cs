/*
 * Lays out a fixed editor panel for one ActorIndicatorValue record: a labelled column of three
 * link boxes, four date boxes and one check box. The constructor builds the controls and their
 * positions, and the InitializeDataBindings override ties each input control to its field of
 * ActorIndicatorValue, registering it with this form after binding.
 */
using App.Shared;
using BindingField = App.ActorIndicators2.ActorIndicatorValue;
using CheckBoxes;
using CustomControls;
using DateBoxes;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ActorIndicatorValueForms
{
    public class ActorIndicatorValueForm : App.Components.StaffPositionFormBase
    {
        private CustomControls.LinkBox actorIndicatorLinkBox;
        private CustomControls.LinkBox actorLinkBox;
        private DateBoxes.DateBox dateDateBox;
        private DateBoxes.DateBox dateBeginDateBox;
        private DateBoxes.DateBox dateEndDateBox;
        private DateBoxes.DateBox actualDateDateBox;
        private CheckBoxes.DbcCheckBox isCalculatedCheckBox;
        private CustomControls.LinkBox actorIndicatorValueDetailLinkBox;

        private System.ComponentModel.IContainer components = null;

        public ActorIndicatorValueForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Each control pairs with one BindingField member through a binder picked by control type
        /// (one for link boxes, one for date boxes, one for the check box), and every bound control
        /// is then registered with this form; this bind-then-register pair repeats for all eight
        /// controls.
        /// </summary>
        protected override void InitializeDataBindings()
        {
            App.Shared.SingletonHolder1543.Bind(actorIndicatorLinkBox, BindingField.ActorIndicatorField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, actorIndicatorLinkBox);
            App.Shared.SingletonHolder1543.Bind(actorLinkBox, BindingField.ActorField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, actorLinkBox);
            App.Shared.SingletonHolder162.Bind(dateDateBox, BindingField.DateField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, dateDateBox);
            App.Shared.SingletonHolder162.Bind(dateBeginDateBox, BindingField.DateBeginField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, dateBeginDateBox);
            App.Shared.SingletonHolder162.Bind(dateEndDateBox, BindingField.DateEndField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, dateEndDateBox);
            App.Shared.SingletonHolder162.Bind(actualDateDateBox, BindingField.ActualDateField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, actualDateDateBox);
            App.Shared.SingletonHolder0233.Bind(isCalculatedCheckBox, BindingField.IsCalculatedField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, isCalculatedCheckBox);
            App.Shared.SingletonHolder1543.Bind(actorIndicatorValueDetailLinkBox, BindingField.ActorIndicatorValueDetailField);
            App.Shared.SingletonHolder1032.RegisterBoundControl(this, actorIndicatorValueDetailLinkBox);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels stay locals and only the inputs become fields. Rows sit 25 pixels apart from y=10
        /// to y=185, labels at x=12 and inputs at x=240; each date box is set to allow an empty,
        /// checkable value with null as its edit and null value.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActorIndicatorValueForm));
            System.Windows.Forms.Label actorIndicatorLabel = new System.Windows.Forms.Label();
            this.actorIndicatorLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label actorLabel = new System.Windows.Forms.Label();
            this.actorLinkBox = new CustomControls.LinkBox();
            System.Windows.Forms.Label dateLabel = new System.Windows.Forms.Label();
            this.dateDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label dateBeginLabel = new System.Windows.Forms.Label();
            this.dateBeginDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label dateEndLabel = new System.Windows.Forms.Label();
            this.dateEndDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label actualDateLabel = new System.Windows.Forms.Label();
            this.actualDateDateBox = new DateBoxes.DateBox();
            System.Windows.Forms.Label isCalculatedLabel = new System.Windows.Forms.Label();
            this.isCalculatedCheckBox = new CheckBoxes.DbcCheckBox();
            System.Windows.Forms.Label actorIndicatorValueDetailLabel = new System.Windows.Forms.Label();
            this.actorIndicatorValueDetailLinkBox = new CustomControls.LinkBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            actorIndicatorLabel.AutoSize = true;
            actorIndicatorLabel.Location = new System.Drawing.Point(12, 10);
            actorIndicatorLabel.Name = "ActorIndicatorLabel";
            actorIndicatorLabel.Size = new System.Drawing.Size(124, 20);
            actorIndicatorLabel.TabIndex = 0;
            actorIndicatorLabel.Text = "Набор показателей регистра:";
            this.actorIndicatorLinkBox.Location = new System.Drawing.Point(240, 10);
            this.actorIndicatorLinkBox.Name = "ActorIndicatorVCLibLinkBox";
            this.actorIndicatorLinkBox.Size = new System.Drawing.Size(224, 20);
            this.actorIndicatorLinkBox.TabIndex = 1;
            actorLabel.AutoSize = true;
            actorLabel.Location = new System.Drawing.Point(12, 35);
            actorLabel.Name = "ActorLabel";
            actorLabel.Size = new System.Drawing.Size(124, 20);
            actorLabel.TabIndex = 2;
            actorLabel.Text = "Участник системы:";
            this.actorLinkBox.Location = new System.Drawing.Point(240, 35);
            this.actorLinkBox.Name = "ActorVCLibLinkBox";
            this.actorLinkBox.Size = new System.Drawing.Size(224, 20);
            this.actorLinkBox.TabIndex = 3;
            dateLabel.AutoSize = true;
            dateLabel.Location = new System.Drawing.Point(12, 60);
            dateLabel.Name = "DateLabel";
            dateLabel.Size = new System.Drawing.Size(124, 20);
            dateLabel.TabIndex = 4;
            dateLabel.Text = "Дата создания:";
            App.Shared.SingletonHolder0812.SetEditValue(this.dateDateBox, null);
            App.Shared.SingletonHolder0132.SetAllowEmpty(this.dateDateBox, true);
            App.Shared.SingletonHolder0132.SetCheckable(this.dateDateBox, true);
            this.dateDateBox.Location = new System.Drawing.Point(240, 60);
            this.dateDateBox.Name = "DateVCLibDateBox";
            App.Shared.SingletonHolder011.SetNullValue(this.dateDateBox, null);
            this.dateDateBox.Size = new System.Drawing.Size(120, 20);
            this.dateDateBox.TabIndex = 5;
            dateBeginLabel.AutoSize = true;
            dateBeginLabel.Location = new System.Drawing.Point(12, 85);
            dateBeginLabel.Name = "DateBeginLabel";
            dateBeginLabel.Size = new System.Drawing.Size(124, 20);
            dateBeginLabel.TabIndex = 6;
            dateBeginLabel.Text = "Дата начала:";
            App.Shared.SingletonHolder0812.SetEditValue(this.dateBeginDateBox, null);
            App.Shared.SingletonHolder0132.SetAllowEmpty(this.dateBeginDateBox, true);
            App.Shared.SingletonHolder0132.SetCheckable(this.dateBeginDateBox, true);
            this.dateBeginDateBox.Location = new System.Drawing.Point(240, 85);
            this.dateBeginDateBox.Name = "DateBeginVCLibDateBox";
            App.Shared.SingletonHolder011.SetNullValue(this.dateBeginDateBox, null);
            this.dateBeginDateBox.Size = new System.Drawing.Size(120, 20);
            this.dateBeginDateBox.TabIndex = 7;
            dateEndLabel.AutoSize = true;
            dateEndLabel.Location = new System.Drawing.Point(12, 110);
            dateEndLabel.Name = "DateEndLabel";
            dateEndLabel.Size = new System.Drawing.Size(124, 20);
            dateEndLabel.TabIndex = 8;
            dateEndLabel.Text = "Дата окончания:";
            App.Shared.SingletonHolder0812.SetEditValue(this.dateEndDateBox, null);
            App.Shared.SingletonHolder0132.SetAllowEmpty(this.dateEndDateBox, true);
            App.Shared.SingletonHolder0132.SetCheckable(this.dateEndDateBox, true);
            this.dateEndDateBox.Location = new System.Drawing.Point(240, 110);
            this.dateEndDateBox.Name = "DateEndVCLibDateBox";
            App.Shared.SingletonHolder011.SetNullValue(this.dateEndDateBox, null);
            this.dateEndDateBox.Size = new System.Drawing.Size(120, 20);
            this.dateEndDateBox.TabIndex = 9;
            actualDateLabel.AutoSize = true;
            actualDateLabel.Location = new System.Drawing.Point(12, 135);
            actualDateLabel.Name = "ActualDateLabel";
            actualDateLabel.Size = new System.Drawing.Size(124, 20);
            actualDateLabel.TabIndex = 10;
            actualDateLabel.Text = "Дата актуальности:";
            App.Shared.SingletonHolder0812.SetEditValue(this.actualDateDateBox, null);
            App.Shared.SingletonHolder0132.SetAllowEmpty(this.actualDateDateBox, true);
            App.Shared.SingletonHolder0132.SetCheckable(this.actualDateDateBox, true);
            this.actualDateDateBox.Location = new System.Drawing.Point(240, 135);
            this.actualDateDateBox.Name = "ActualDateVCLibDateBox";
            App.Shared.SingletonHolder011.SetNullValue(this.actualDateDateBox, null);
            this.actualDateDateBox.Size = new System.Drawing.Size(120, 20);
            this.actualDateDateBox.TabIndex = 11;
            isCalculatedLabel.AutoSize = true;
            isCalculatedLabel.Location = new System.Drawing.Point(12, 160);
            isCalculatedLabel.Name = "IsCalculatedLabel";
            isCalculatedLabel.Size = new System.Drawing.Size(124, 20);
            isCalculatedLabel.TabIndex = 12;
            isCalculatedLabel.Text = "Вычислимый:";
            this.isCalculatedCheckBox.AutoSize = true;
            this.isCalculatedCheckBox.Location = new System.Drawing.Point(240, 160);
            this.isCalculatedCheckBox.Name = "IsCalculatedDbcCheckBox";
            App.Shared.SingletonHolder0742.SetNullValue(this.isCalculatedCheckBox, null);
            this.isCalculatedCheckBox.Size = new System.Drawing.Size(224, 20);
            this.isCalculatedCheckBox.TabIndex = 13;
            this.isCalculatedCheckBox.Text = "Вычислимый";
            this.isCalculatedCheckBox.UseVisualStyleBackColor = true;
            actorIndicatorValueDetailLabel.AutoSize = true;
            actorIndicatorValueDetailLabel.Location = new System.Drawing.Point(12, 185);
            actorIndicatorValueDetailLabel.Name = "ActorIndicatorValueDetailLabel";
            actorIndicatorValueDetailLabel.Size = new System.Drawing.Size(124, 20);
            actorIndicatorValueDetailLabel.TabIndex = 14;
            actorIndicatorValueDetailLabel.Text = "Детализация показателя :";
            this.actorIndicatorValueDetailLinkBox.Location = new System.Drawing.Point(240, 185);
            this.actorIndicatorValueDetailLinkBox.Name = "ActorIndicatorValueDetailVCLibLinkBox";
            this.actorIndicatorValueDetailLinkBox.Size = new System.Drawing.Size(224, 20);
            this.actorIndicatorValueDetailLinkBox.TabIndex = 15;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(actorIndicatorLabel);
            this.Controls.Add(this.actorIndicatorLinkBox);
            this.Controls.Add(actorLabel);
            this.Controls.Add(this.actorLinkBox);
            this.Controls.Add(dateLabel);
            this.Controls.Add(this.dateDateBox);
            this.Controls.Add(dateBeginLabel);
            this.Controls.Add(this.dateBeginDateBox);
            this.Controls.Add(dateEndLabel);
            this.Controls.Add(this.dateEndDateBox);
            this.Controls.Add(actualDateLabel);
            this.Controls.Add(this.actualDateDateBox);
            this.Controls.Add(isCalculatedLabel);
            this.Controls.Add(this.isCalculatedCheckBox);
            this.Controls.Add(actorIndicatorValueDetailLabel);
            this.Controls.Add(this.actorIndicatorValueDetailLinkBox);
            this.Name = "ActorIndicatorValueForm";
            this.Size = new System.Drawing.Size(490, 235);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}

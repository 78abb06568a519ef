#pragma warning disable CS1591

namespace ORG.Client
{
    public partial class PersonForm : App.BaseForms.DataFormBase
    {
        private VCLibDateBox DateBeginVCLibDateBox;
        private VCLibDateBox DateEndVCLibDateBox;
        private DbcListView ActorCodesDbcListView2;
        private DbcListView ActorAddressesDbcListView2;
        private DbcListView ActorContactsDbcListView2;
        private DbcListView ChildActorRelationsDbcListView2;
        private VCLibLinkBox ActualPersonNameVCLibLinkBox;
        private DbcListView PersonNamesDbcListView2;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonForm));
            System.Windows.Forms.Label DateBeginLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label DateEndLabel = new System.Windows.Forms.Label();
            this.DateEndVCLibDateBox = new VCLibDateBox();
            System.Windows.Forms.Label ActorCodesLabel = new System.Windows.Forms.Label();
            this.ActorCodesDbcListView2 = new DbcListView();
            System.Windows.Forms.Label ActorAddressesLabel = new System.Windows.Forms.Label();
            this.ActorAddressesDbcListView2 = new DbcListView();
            System.Windows.Forms.Label ActorContactsLabel = new System.Windows.Forms.Label();
            this.ActorContactsDbcListView2 = new DbcListView();
            System.Windows.Forms.Label ChildActorRelationsLabel = new System.Windows.Forms.Label();
            this.ChildActorRelationsDbcListView2 = new DbcListView();
            System.Windows.Forms.Label ActualPersonNameLabel = new System.Windows.Forms.Label();
            this.ActualPersonNameVCLibLinkBox = new VCLibLinkBox();
            System.Windows.Forms.Label PersonNamesLabel = new System.Windows.Forms.Label();
            this.PersonNamesDbcListView2 = new DbcListView();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // DateBeginLabel
            // 
            DateBeginLabel.AutoEllipsis = true;
            DateBeginLabel.Location = new System.Drawing.Point(12, 10);
            DateBeginLabel.Name = "DateBeginLabel";
            DateBeginLabel.Size = new System.Drawing.Size(124, 20);
            DateBeginLabel.TabIndex = 0;
            DateBeginLabel.Text = "Дата начала:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.Value = null;
            this.DateBeginVCLibDateBox.ReadOnly = true;
            this.DateBeginVCLibDateBox.ReadOnlyState = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 10);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.NullText = null;
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 1;
            // 
            // DateEndLabel
            // 
            DateEndLabel.AutoEllipsis = true;
            DateEndLabel.Location = new System.Drawing.Point(12, 35);
            DateEndLabel.Name = "DateEndLabel";
            DateEndLabel.Size = new System.Drawing.Size(124, 20);
            DateEndLabel.TabIndex = 2;
            DateEndLabel.Text = "Дата окончания:";
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.Value = null;
            this.DateEndVCLibDateBox.ReadOnly = true;
            this.DateEndVCLibDateBox.ReadOnlyState = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 35);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.NullText = null;
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 3;
            // 
            // ActorCodesLabel
            // 
            ActorCodesLabel.AutoEllipsis = true;
            ActorCodesLabel.Location = new System.Drawing.Point(12, 60);
            ActorCodesLabel.Name = "ActorCodesLabel";
            ActorCodesLabel.Size = new System.Drawing.Size(124, 20);
            ActorCodesLabel.TabIndex = 4;
            ActorCodesLabel.Text = "Коды участника системы:";
            // 
            // ActorCodesDbcListView2
            // 
            this.ActorCodesDbcListView2.Location = new System.Drawing.Point(240, 60);
            this.ActorCodesDbcListView2.Name = "ActorCodesDbcListView2";
            this.ActorCodesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorCodesDbcListView2.FullRowSelect = true;
            this.ActorCodesDbcListView2.MultiSelect = false;
            this.ActorCodesDbcListView2.View = System.Windows.Forms.View.Details;
            this.ActorCodesDbcListView2.TabIndex = 5;
            // 
            // ActorAddressesLabel
            // 
            ActorAddressesLabel.AutoEllipsis = true;
            ActorAddressesLabel.Location = new System.Drawing.Point(12, 185);
            ActorAddressesLabel.Name = "ActorAddressesLabel";
            ActorAddressesLabel.Size = new System.Drawing.Size(124, 20);
            ActorAddressesLabel.TabIndex = 6;
            ActorAddressesLabel.Text = "Адреса участника системы:";
            // 
            // ActorAddressesDbcListView2
            // 
            this.ActorAddressesDbcListView2.Location = new System.Drawing.Point(240, 185);
            this.ActorAddressesDbcListView2.Name = "ActorAddressesDbcListView2";
            this.ActorAddressesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorAddressesDbcListView2.FullRowSelect = true;
            this.ActorAddressesDbcListView2.MultiSelect = false;
            this.ActorAddressesDbcListView2.View = System.Windows.Forms.View.Details;
            this.ActorAddressesDbcListView2.TabIndex = 7;
            // 
            // ActorContactsLabel
            // 
            ActorContactsLabel.AutoEllipsis = true;
            ActorContactsLabel.Location = new System.Drawing.Point(12, 310);
            ActorContactsLabel.Name = "ActorContactsLabel";
            ActorContactsLabel.Size = new System.Drawing.Size(124, 20);
            ActorContactsLabel.TabIndex = 8;
            ActorContactsLabel.Text = "Контакты участника системы:";
            // 
            // ActorContactsDbcListView2
            // 
            this.ActorContactsDbcListView2.Location = new System.Drawing.Point(240, 310);
            this.ActorContactsDbcListView2.Name = "ActorContactsDbcListView2";
            this.ActorContactsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorContactsDbcListView2.FullRowSelect = true;
            this.ActorContactsDbcListView2.MultiSelect = false;
            this.ActorContactsDbcListView2.View = System.Windows.Forms.View.Details;
            this.ActorContactsDbcListView2.TabIndex = 9;
            // 
            // ChildActorRelationsLabel
            // 
            ChildActorRelationsLabel.AutoEllipsis = true;
            ChildActorRelationsLabel.Location = new System.Drawing.Point(12, 435);
            ChildActorRelationsLabel.Name = "ChildActorRelationsLabel";
            ChildActorRelationsLabel.Size = new System.Drawing.Size(124, 20);
            ChildActorRelationsLabel.TabIndex = 10;
            ChildActorRelationsLabel.Text = "Зависимые участники:";
            // 
            // ChildActorRelationsDbcListView2
            // 
            this.ChildActorRelationsDbcListView2.Location = new System.Drawing.Point(240, 435);
            this.ChildActorRelationsDbcListView2.Name = "ChildActorRelationsDbcListView2";
            this.ChildActorRelationsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ChildActorRelationsDbcListView2.FullRowSelect = true;
            this.ChildActorRelationsDbcListView2.MultiSelect = false;
            this.ChildActorRelationsDbcListView2.View = System.Windows.Forms.View.Details;
            this.ChildActorRelationsDbcListView2.TabIndex = 11;
            // 
            // ActualPersonNameLabel
            // 
            ActualPersonNameLabel.AutoEllipsis = true;
            ActualPersonNameLabel.Location = new System.Drawing.Point(12, 560);
            ActualPersonNameLabel.Name = "ActualPersonNameLabel";
            ActualPersonNameLabel.Size = new System.Drawing.Size(124, 20);
            ActualPersonNameLabel.TabIndex = 12;
            ActualPersonNameLabel.Text = "Актуальное имя:";
            // 
            // ActualPersonNameVCLibLinkBox
            // 
            this.ActualPersonNameVCLibLinkBox.Location = new System.Drawing.Point(240, 560);
            this.ActualPersonNameVCLibLinkBox.Name = "ActualPersonNameVCLibLinkBox";
            this.ActualPersonNameVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActualPersonNameVCLibLinkBox.TabIndex = 13;
            // 
            // PersonNamesLabel
            // 
            PersonNamesLabel.AutoEllipsis = true;
            PersonNamesLabel.Location = new System.Drawing.Point(12, 585);
            PersonNamesLabel.Name = "PersonNamesLabel";
            PersonNamesLabel.Size = new System.Drawing.Size(124, 20);
            PersonNamesLabel.TabIndex = 14;
            PersonNamesLabel.Text = "Имена физического лица:";
            // 
            // PersonNamesDbcListView2
            // 
            this.PersonNamesDbcListView2.Location = new System.Drawing.Point(240, 585);
            this.PersonNamesDbcListView2.Name = "PersonNamesDbcListView2";
            this.PersonNamesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.PersonNamesDbcListView2.FullRowSelect = true;
            this.PersonNamesDbcListView2.MultiSelect = false;
            this.PersonNamesDbcListView2.View = System.Windows.Forms.View.Details;
            this.PersonNamesDbcListView2.TabIndex = 15;
            // 
            // PersonForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(ActorCodesLabel);
            this.Controls.Add(this.ActorCodesDbcListView2);
            this.Controls.Add(ActorAddressesLabel);
            this.Controls.Add(this.ActorAddressesDbcListView2);
            this.Controls.Add(ActorContactsLabel);
            this.Controls.Add(this.ActorContactsDbcListView2);
            this.Controls.Add(ChildActorRelationsLabel);
            this.Controls.Add(this.ChildActorRelationsDbcListView2);
            this.Controls.Add(ActualPersonNameLabel);
            this.Controls.Add(this.ActualPersonNameVCLibLinkBox);
            this.Controls.Add(PersonNamesLabel);
            this.Controls.Add(this.PersonNamesDbcListView2);
            this.Name = "PersonForm";
            this.Size = new System.Drawing.Size(490, 735);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

#pragma warning restore CS1591

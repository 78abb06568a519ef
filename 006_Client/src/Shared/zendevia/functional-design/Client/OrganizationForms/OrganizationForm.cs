/*
 * A data-entry form for an organization record that builds its date boxes, list views, link boxes
 * and a check box, then binds each one to an entity column. The constructor runs
 * InitializeComponent, which creates and lays out every control. The InitializeDataBindings
 * override then attaches each control to a column and registers it with the base form. Dispose
 * releases the designer's component container before handing off to the base class.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using VCLib.Client;
using VCLib.Entities;
using VCLib.Expressions;
using GEst.UI;
using ZENDEVIA.Entities;
using IxbeVel.Client;
using ORG.Entities;
using ORG.Client;
using VCLib.Common;
using ColumnKeys = Actors.Actor;
using BindingTargets = Organizations.Organization;
using IFormBinding = App.Organizations.Organization;

namespace OrganizationForms
{
    /// <summary>
    /// The base form supplies RegisterControl, errorProvider, ToolbarImages, ErrorImageList and
    /// FetchMode, all of which this class uses but does not declare.
    /// </summary>
    public class OrganizationForm : App.Components.StaffPositionFormBase
    {
        private DateBoxes.DateBox DateBeginVCLibDateBox;
        private DateBoxes.DateBox DateEndVCLibDateBox;
        private DbcListView ActorCodesDbcListView2;
        private DbcListView ActorAddressesDbcListView2;
        private DbcListView ActorContactsDbcListView2;
        private DbcListView ChildActorRelationsDbcListView2;
        private DbcListView ParentActorRelationsDbcListView2;
        private CustomControls.LinkBox ActualOrganizationNameVCLibLinkBox;
        private DbcCheckBox IsLegalEntityDbcCheckBox;
        private CustomControls.LinkBox ActorVCLibLinkBox;
        private DbcListView OrganizationNamesDbcListView2;
        private CustomControls.LinkBox DivisionVCLibLinkBox;
        private DbcListView StaffPositionsDbcListView2;
        private CustomControls.LinkBox rSubordinationTypeVcLibLinkBox;
        private System.Windows.Forms.Label label1;
        private CustomControls.LinkBox rOrganizationTypeVcLibLinkBox;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// The new modifier hides base members with the same names, so this class assigns,
        /// positions and adds only its own label instances.
        /// </summary>
        new private System.Windows.Forms.Label DateBeginLabel;
        new private System.Windows.Forms.Label DateEndLabel;
        new private System.Windows.Forms.Label ActorCodesLabel;
        new private System.Windows.Forms.Label ActorAddressesLabel;
        new private System.Windows.Forms.Label ActorContactsLabel;
        new private System.Windows.Forms.Label ChildActorRelationsLabel;
        new private System.Windows.Forms.Label ParentActorRelationsLabel;
        new private System.Windows.Forms.Label ActualOrganizationNameLabel;
        new private System.Windows.Forms.Label ActorLabel;
        new private System.Windows.Forms.Label OrganizationNamesLabel;
        new private System.Windows.Forms.Label DivisionLabel;
        new private System.Windows.Forms.Label StaffPositionsLabel;

        /// <summary>
        /// Container for designer-created components; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Инициализация формы по умолчанию
        /// </summary>
        public OrganizationForm()
        {
            // Every control field is created here, so InitializeDataBindings must not run before
            // construction finishes or it would call Bind on null fields.
            InitializeComponent();
        }

        /// <summary>
        /// Инициализация компонентов управления формой
        /// </summary>
        protected override void InitializeDataBindings()
        {
            // Each control gets Bind followed by RegisterControl. Single-value controls take the
            // column key directly, while list views wrap it in a ColumnBinding.
            this.DateBeginVCLibDateBox.Bind(ColumnKeys.DateBeginColumn);
            this.RegisterControl(this.DateBeginVCLibDateBox);
            this.DateEndVCLibDateBox.Bind(ColumnKeys.DateEndColumn);
            this.RegisterControl(this.DateEndVCLibDateBox);
            this.ActorCodesDbcListView2.Bind(new ColumnBinding(ColumnKeys.ActorCodesColumn));
            this.RegisterControl(this.ActorCodesDbcListView2);
            this.ActorAddressesDbcListView2.Bind(new ColumnBinding(ColumnKeys.ActorAddressesColumn));
            this.RegisterControl(this.ActorAddressesDbcListView2);
            this.ActorContactsDbcListView2.Bind(new ColumnBinding(ColumnKeys.ActorContactsColumn));
            this.RegisterControl(this.ActorContactsDbcListView2);
            this.ChildActorRelationsDbcListView2.Bind(new ColumnBinding(ColumnKeys.ChildActorRelationsColumn));
            this.RegisterControl(this.ChildActorRelationsDbcListView2);
            this.ParentActorRelationsDbcListView2.Bind(new ColumnBinding(ColumnKeys.ParentActorRelationsColumn));
            this.RegisterControl(this.ParentActorRelationsDbcListView2);
            // From here the columns come from the BindingTargets alias instead of ColumnKeys.
            this.ActualOrganizationNameVCLibLinkBox.Bind(BindingTargets.ActualOrganizationNameColumn);
            this.RegisterControl(this.ActualOrganizationNameVCLibLinkBox);
            this.IsLegalEntityDbcCheckBox.Bind(BindingTargets.IsLegalEntityColumn);
            this.RegisterControl(this.IsLegalEntityDbcCheckBox);
            this.ActorVCLibLinkBox.Bind(BindingTargets.ActorColumn);
            this.RegisterControl(this.ActorVCLibLinkBox);
            this.OrganizationNamesDbcListView2.Bind(new ColumnBinding(BindingTargets.OrganizationNamesColumn));
            this.RegisterControl(this.OrganizationNamesDbcListView2);
            this.DivisionVCLibLinkBox.Bind(BindingTargets.DivisionColumn);
            this.RegisterControl(this.DivisionVCLibLinkBox);
            // Staff positions and the two reference link boxes use the IFormBinding alias, whose
            // keys follow the F_ naming.
            this.StaffPositionsDbcListView2.Bind(new ColumnBinding(IFormBinding.F_StaffPositions));
            this.RegisterControl(this.StaffPositionsDbcListView2);
            this.rSubordinationTypeVcLibLinkBox.Bind(IFormBinding.F_RSubordinationType);
            this.RegisterControl(this.rSubordinationTypeVcLibLinkBox);
            this.rOrganizationTypeVcLibLinkBox.Bind(IFormBinding.F_ROrganizationType);
            this.RegisterControl(this.rOrganizationTypeVcLibLinkBox);
        }

        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit dispose; the base Dispose runs in both
            // cases.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Controls sit in two columns at x 157 and 554, with labels to their left. Each label has
        /// the even tab index just before its control's odd one. MinimumSize equals Size, so the
        /// form cannot shrink below the designed layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OrganizationForm));
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.ActorCodesLabel = new System.Windows.Forms.Label();
            this.ActorAddressesLabel = new System.Windows.Forms.Label();
            this.ActorContactsLabel = new System.Windows.Forms.Label();
            this.ChildActorRelationsLabel = new System.Windows.Forms.Label();
            this.ParentActorRelationsLabel = new System.Windows.Forms.Label();
            this.ActualOrganizationNameLabel = new System.Windows.Forms.Label();
            this.ActorLabel = new System.Windows.Forms.Label();
            this.OrganizationNamesLabel = new System.Windows.Forms.Label();
            this.DivisionLabel = new System.Windows.Forms.Label();
            this.StaffPositionsLabel = new System.Windows.Forms.Label();
            this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
            this.DateEndVCLibDateBox = new DateBoxes.DateBox();
            this.ActorCodesDbcListView2 = new DbcListView();
            this.ActorAddressesDbcListView2 = new DbcListView();
            this.ActorContactsDbcListView2 = new DbcListView();
            this.ChildActorRelationsDbcListView2 = new DbcListView();
            this.ParentActorRelationsDbcListView2 = new DbcListView();
            this.ActualOrganizationNameVCLibLinkBox = new CustomControls.LinkBox();
            this.IsLegalEntityDbcCheckBox = new DbcCheckBox();
            this.ActorVCLibLinkBox = new CustomControls.LinkBox();
            this.OrganizationNamesDbcListView2 = new DbcListView();
            this.DivisionVCLibLinkBox = new CustomControls.LinkBox();
            this.StaffPositionsDbcListView2 = new DbcListView();
            this.rSubordinationTypeVcLibLinkBox = new CustomControls.LinkBox();
            this.label1 = new System.Windows.Forms.Label();
            this.rOrganizationTypeVcLibLinkBox = new CustomControls.LinkBox();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // ToolbarImages
            // 
            this.ToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ToolbarImages.ImageStream")));
            this.ToolbarImages.Images.SetKeyName(0, "");
            this.ToolbarImages.Images.SetKeyName(1, "");
            this.ToolbarImages.Images.SetKeyName(2, "");
            this.ToolbarImages.Images.SetKeyName(3, "Properties.ico");
            // 
            // ErrorImageList
            // 
            this.ErrorImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ErrorImageList.ImageStream")));
            this.ErrorImageList.Images.SetKeyName(0, "");
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.AutoSize = true;
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 10);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(74, 13);
            this.DateBeginLabel.TabIndex = 0;
            this.DateBeginLabel.Text = "Дата начала:";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.AutoSize = true;
            this.DateEndLabel.Location = new System.Drawing.Point(12, 35);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(92, 13);
            this.DateEndLabel.TabIndex = 2;
            this.DateEndLabel.Text = "Дата окончания:";
            // 
            // ActorCodesLabel
            // 
            this.ActorCodesLabel.AutoSize = true;
            this.ActorCodesLabel.Location = new System.Drawing.Point(12, 60);
            this.ActorCodesLabel.Name = "ActorCodesLabel";
            this.ActorCodesLabel.Size = new System.Drawing.Size(139, 13);
            this.ActorCodesLabel.TabIndex = 4;
            this.ActorCodesLabel.Text = "Коды участника системы:";
            // 
            // ActorAddressesLabel
            // 
            this.ActorAddressesLabel.AutoSize = true;
            this.ActorAddressesLabel.Location = new System.Drawing.Point(392, 60);
            this.ActorAddressesLabel.Name = "ActorAddressesLabel";
            this.ActorAddressesLabel.Size = new System.Drawing.Size(149, 13);
            this.ActorAddressesLabel.TabIndex = 6;
            this.ActorAddressesLabel.Text = "Адреса участника системы:";
            // 
            // ActorContactsLabel
            // 
            this.ActorContactsLabel.AutoSize = true;
            this.ActorContactsLabel.Location = new System.Drawing.Point(387, 190);
            this.ActorContactsLabel.Name = "ActorContactsLabel";
            this.ActorContactsLabel.Size = new System.Drawing.Size(161, 13);
            this.ActorContactsLabel.TabIndex = 8;
            this.ActorContactsLabel.Text = "Контакты участника системы:";
            // 
            // ChildActorRelationsLabel
            // 
            this.ChildActorRelationsLabel.AutoSize = true;
            this.ChildActorRelationsLabel.Location = new System.Drawing.Point(12, 190);
            this.ChildActorRelationsLabel.Name = "ChildActorRelationsLabel";
            this.ChildActorRelationsLabel.Size = new System.Drawing.Size(123, 13);
            this.ChildActorRelationsLabel.TabIndex = 10;
            this.ChildActorRelationsLabel.Text = "Зависимые участники:";
            // 
            // ParentActorRelationsLabel
            // 
            this.ParentActorRelationsLabel.AutoSize = true;
            this.ParentActorRelationsLabel.Location = new System.Drawing.Point(387, 316);
            this.ParentActorRelationsLabel.Name = "ParentActorRelationsLabel";
            this.ParentActorRelationsLabel.Size = new System.Drawing.Size(129, 13);
            this.ParentActorRelationsLabel.TabIndex = 12;
            this.ParentActorRelationsLabel.Text = "Зависим от участников:";
            // 
            // ActualOrganizationNameLabel
            // 
            this.ActualOrganizationNameLabel.AutoSize = true;
            this.ActualOrganizationNameLabel.Location = new System.Drawing.Point(5, 316);
            this.ActualOrganizationNameLabel.Name = "ActualOrganizationNameLabel";
            this.ActualOrganizationNameLabel.Size = new System.Drawing.Size(146, 13);
            this.ActualOrganizationNameLabel.TabIndex = 14;
            this.ActualOrganizationNameLabel.Text = "Актуальное наименование:";
            // 
            // ActorLabel
            // 
            this.ActorLabel.AutoSize = true;
            this.ActorLabel.Location = new System.Drawing.Point(5, 364);
            this.ActorLabel.Name = "ActorLabel";
            this.ActorLabel.Size = new System.Drawing.Size(156, 13);
            this.ActorLabel.TabIndex = 18;
            this.ActorLabel.Text = "Основной участник системы:";
            // 
            // OrganizationNamesLabel
            // 
            this.OrganizationNamesLabel.AutoSize = true;
            this.OrganizationNamesLabel.Location = new System.Drawing.Point(5, 390);
            this.OrganizationNamesLabel.Name = "OrganizationNamesLabel";
            this.OrganizationNamesLabel.Size = new System.Drawing.Size(154, 13);
            this.OrganizationNamesLabel.TabIndex = 20;
            this.OrganizationNamesLabel.Text = "Наименование организации:";
            // 
            // DivisionLabel
            // 
            this.DivisionLabel.AutoSize = true;
            this.DivisionLabel.Location = new System.Drawing.Point(387, 441);
            this.DivisionLabel.Name = "DivisionLabel";
            this.DivisionLabel.Size = new System.Drawing.Size(90, 13);
            this.DivisionLabel.TabIndex = 22;
            this.DivisionLabel.Text = "Подразделение:";
            // 
            // StaffPositionsLabel
            // 
            this.StaffPositionsLabel.AutoSize = true;
            this.StaffPositionsLabel.Location = new System.Drawing.Point(387, 467);
            this.StaffPositionsLabel.Name = "StaffPositionsLabel";
            this.StaffPositionsLabel.Size = new System.Drawing.Size(98, 13);
            this.StaffPositionsLabel.TabIndex = 24;
            this.StaffPositionsLabel.Text = "Штатная единица:";
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateBeginVCLibDateBox.IsNullable = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(157, 10);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 1;
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateEndVCLibDateBox.IsNullable = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(157, 35);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 3;
            // 
            // ActorCodesDbcListView2
            // 
            this.ActorCodesDbcListView2.AutoArrange = false;
            this.ActorCodesDbcListView2.FullRowSelect = true;
            this.ActorCodesDbcListView2.GridLines = true;
            this.ActorCodesDbcListView2.HideSelection = false;
            this.ActorCodesDbcListView2.Location = new System.Drawing.Point(157, 60);
            this.ActorCodesDbcListView2.Name = "ActorCodesDbcListView2";
            this.ActorCodesDbcListView2.OwnerForm = null;
            this.ActorCodesDbcListView2.ShowItemToolTips = true;
            this.ActorCodesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorCodesDbcListView2.Sorter = null;
            this.ActorCodesDbcListView2.TabIndex = 5;
            this.ActorCodesDbcListView2.UseCompatibleStateImageBehavior = false;
            this.ActorCodesDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ActorAddressesDbcListView2
            // 
            this.ActorAddressesDbcListView2.AutoArrange = false;
            this.ActorAddressesDbcListView2.FullRowSelect = true;
            this.ActorAddressesDbcListView2.GridLines = true;
            this.ActorAddressesDbcListView2.HideSelection = false;
            this.ActorAddressesDbcListView2.Location = new System.Drawing.Point(554, 60);
            this.ActorAddressesDbcListView2.Name = "ActorAddressesDbcListView2";
            this.ActorAddressesDbcListView2.OwnerForm = null;
            this.ActorAddressesDbcListView2.ShowItemToolTips = true;
            this.ActorAddressesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorAddressesDbcListView2.Sorter = null;
            this.ActorAddressesDbcListView2.TabIndex = 7;
            this.ActorAddressesDbcListView2.UseCompatibleStateImageBehavior = false;
            this.ActorAddressesDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ActorContactsDbcListView2
            // 
            this.ActorContactsDbcListView2.AutoArrange = false;
            this.ActorContactsDbcListView2.FullRowSelect = true;
            this.ActorContactsDbcListView2.GridLines = true;
            this.ActorContactsDbcListView2.HideSelection = false;
            this.ActorContactsDbcListView2.Location = new System.Drawing.Point(554, 186);
            this.ActorContactsDbcListView2.Name = "ActorContactsDbcListView2";
            this.ActorContactsDbcListView2.OwnerForm = null;
            this.ActorContactsDbcListView2.ShowItemToolTips = true;
            this.ActorContactsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ActorContactsDbcListView2.Sorter = null;
            this.ActorContactsDbcListView2.TabIndex = 9;
            this.ActorContactsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.ActorContactsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ChildActorRelationsDbcListView2
            // 
            this.ChildActorRelationsDbcListView2.AutoArrange = false;
            this.ChildActorRelationsDbcListView2.FullRowSelect = true;
            this.ChildActorRelationsDbcListView2.GridLines = true;
            this.ChildActorRelationsDbcListView2.HideSelection = false;
            this.ChildActorRelationsDbcListView2.Location = new System.Drawing.Point(157, 186);
            this.ChildActorRelationsDbcListView2.Name = "ChildActorRelationsDbcListView2";
            this.ChildActorRelationsDbcListView2.OwnerForm = null;
            this.ChildActorRelationsDbcListView2.ShowItemToolTips = true;
            this.ChildActorRelationsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ChildActorRelationsDbcListView2.Sorter = null;
            this.ChildActorRelationsDbcListView2.TabIndex = 11;
            this.ChildActorRelationsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.ChildActorRelationsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ParentActorRelationsDbcListView2
            // 
            this.ParentActorRelationsDbcListView2.AutoArrange = false;
            this.ParentActorRelationsDbcListView2.FullRowSelect = true;
            this.ParentActorRelationsDbcListView2.GridLines = true;
            this.ParentActorRelationsDbcListView2.HideSelection = false;
            this.ParentActorRelationsDbcListView2.Location = new System.Drawing.Point(554, 312);
            this.ParentActorRelationsDbcListView2.Name = "ParentActorRelationsDbcListView2";
            this.ParentActorRelationsDbcListView2.OwnerForm = null;
            this.ParentActorRelationsDbcListView2.ShowItemToolTips = true;
            this.ParentActorRelationsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.ParentActorRelationsDbcListView2.Sorter = null;
            this.ParentActorRelationsDbcListView2.TabIndex = 13;
            this.ParentActorRelationsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.ParentActorRelationsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // ActualOrganizationNameVCLibLinkBox
            // 
            this.ActualOrganizationNameVCLibLinkBox.AllowEdit = true;
            this.ActualOrganizationNameVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActualOrganizationNameVCLibLinkBox.EmptyText = "";
            this.ActualOrganizationNameVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ActualOrganizationNameVCLibLinkBox.Location = new System.Drawing.Point(157, 312);
            this.ActualOrganizationNameVCLibLinkBox.Name = "ActualOrganizationNameVCLibLinkBox";
            this.ActualOrganizationNameVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActualOrganizationNameVCLibLinkBox.TabIndex = 15;
            // 
            // IsLegalEntityDbcCheckBox
            // 
            this.IsLegalEntityDbcCheckBox.AutoSize = true;
            this.IsLegalEntityDbcCheckBox.Location = new System.Drawing.Point(157, 338);
            this.IsLegalEntityDbcCheckBox.Name = "IsLegalEntityDbcCheckBox";
            this.IsLegalEntityDbcCheckBox.Size = new System.Drawing.Size(121, 17);
            this.IsLegalEntityDbcCheckBox.TabIndex = 17;
            this.IsLegalEntityDbcCheckBox.Text = "Юридическое лицо";
            this.IsLegalEntityDbcCheckBox.UseVisualStyleBackColor = true;
            // 
            // ActorVCLibLinkBox
            // 
            this.ActorVCLibLinkBox.AllowEdit = true;
            this.ActorVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.ActorVCLibLinkBox.EmptyText = "";
            this.ActorVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ActorVCLibLinkBox.Location = new System.Drawing.Point(157, 361);
            this.ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
            this.ActorVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.ActorVCLibLinkBox.TabIndex = 19;
            // 
            // OrganizationNamesDbcListView2
            // 
            this.OrganizationNamesDbcListView2.AutoArrange = false;
            this.OrganizationNamesDbcListView2.FullRowSelect = true;
            this.OrganizationNamesDbcListView2.GridLines = true;
            this.OrganizationNamesDbcListView2.HideSelection = false;
            this.OrganizationNamesDbcListView2.Location = new System.Drawing.Point(157, 387);
            this.OrganizationNamesDbcListView2.Name = "OrganizationNamesDbcListView2";
            this.OrganizationNamesDbcListView2.OwnerForm = null;
            this.OrganizationNamesDbcListView2.ShowItemToolTips = true;
            this.OrganizationNamesDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.OrganizationNamesDbcListView2.Sorter = null;
            this.OrganizationNamesDbcListView2.TabIndex = 21;
            this.OrganizationNamesDbcListView2.UseCompatibleStateImageBehavior = false;
            this.OrganizationNamesDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // DivisionVCLibLinkBox
            // 
            this.DivisionVCLibLinkBox.AllowEdit = true;
            this.DivisionVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DivisionVCLibLinkBox.EmptyText = "";
            this.DivisionVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.DivisionVCLibLinkBox.Location = new System.Drawing.Point(554, 438);
            this.DivisionVCLibLinkBox.Name = "DivisionVCLibLinkBox";
            this.DivisionVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.DivisionVCLibLinkBox.TabIndex = 23;
            // 
            // StaffPositionsDbcListView2
            // 
            this.StaffPositionsDbcListView2.AutoArrange = false;
            this.StaffPositionsDbcListView2.FullRowSelect = true;
            this.StaffPositionsDbcListView2.GridLines = true;
            this.StaffPositionsDbcListView2.HideSelection = false;
            this.StaffPositionsDbcListView2.Location = new System.Drawing.Point(554, 464);
            this.StaffPositionsDbcListView2.Name = "StaffPositionsDbcListView2";
            this.StaffPositionsDbcListView2.OwnerForm = null;
            this.StaffPositionsDbcListView2.ShowItemToolTips = true;
            this.StaffPositionsDbcListView2.Size = new System.Drawing.Size(224, 120);
            this.StaffPositionsDbcListView2.Sorter = null;
            this.StaffPositionsDbcListView2.TabIndex = 25;
            this.StaffPositionsDbcListView2.UseCompatibleStateImageBehavior = false;
            this.StaffPositionsDbcListView2.View = System.Windows.Forms.View.Details;
            // 
            // rSubordinationTypeVcLibLinkBox
            // 
            this.rSubordinationTypeVcLibLinkBox.AllowEdit = true;
            this.rSubordinationTypeVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rSubordinationTypeVcLibLinkBox.EmptyText = "";
            this.rSubordinationTypeVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rSubordinationTypeVcLibLinkBox.Location = new System.Drawing.Point(576, 7);
            this.rSubordinationTypeVcLibLinkBox.Name = "rSubordinationTypeVcLibLinkBox";
            this.rSubordinationTypeVcLibLinkBox.Size = new System.Drawing.Size(202, 20);
            this.rSubordinationTypeVcLibLinkBox.TabIndex = 27;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(392, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(178, 13);
            this.label1.TabIndex = 26;
            this.label1.Text = "Ведомственная принадлежность:";
            // 
            // rOrganizationTypeVcLibLinkBox
            // 
            this.rOrganizationTypeVcLibLinkBox.AllowEdit = true;
            this.rOrganizationTypeVcLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.rOrganizationTypeVcLibLinkBox.EmptyText = "";
            this.rOrganizationTypeVcLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.rOrganizationTypeVcLibLinkBox.Location = new System.Drawing.Point(576, 33);
            this.rOrganizationTypeVcLibLinkBox.Name = "rOrganizationTypeVcLibLinkBox";
            this.rOrganizationTypeVcLibLinkBox.Size = new System.Drawing.Size(202, 20);
            this.rOrganizationTypeVcLibLinkBox.TabIndex = 29;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(392, 35);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(153, 13);
            this.label2.TabIndex = 28;
            this.label2.Text = "Признак подчиненности МО:";
            // 
            // OrganizationForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.rOrganizationTypeVcLibLinkBox);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.rSubordinationTypeVcLibLinkBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.DateBeginLabel);
            this.Controls.Add(this.DateBeginVCLibDateBox);
            this.Controls.Add(this.DateEndLabel);
            this.Controls.Add(this.DateEndVCLibDateBox);
            this.Controls.Add(this.ActorCodesLabel);
            this.Controls.Add(this.ActorCodesDbcListView2);
            this.Controls.Add(this.ActorAddressesLabel);
            this.Controls.Add(this.ActorAddressesDbcListView2);
            this.Controls.Add(this.ActorContactsLabel);
            this.Controls.Add(this.ActorContactsDbcListView2);
            this.Controls.Add(this.ChildActorRelationsLabel);
            this.Controls.Add(this.ChildActorRelationsDbcListView2);
            this.Controls.Add(this.ParentActorRelationsLabel);
            this.Controls.Add(this.ParentActorRelationsDbcListView2);
            this.Controls.Add(this.ActualOrganizationNameVCLibLinkBox);
            this.Controls.Add(this.IsLegalEntityDbcCheckBox);
            this.Controls.Add(this.ActorVCLibLinkBox);
            this.Controls.Add(this.OrganizationNamesLabel);
            this.Controls.Add(this.OrganizationNamesDbcListView2);
            this.Controls.Add(this.DivisionLabel);
            this.Controls.Add(this.DivisionVCLibLinkBox);
            this.Controls.Add(this.StaffPositionsLabel);
            this.Controls.Add(this.StaffPositionsDbcListView2);
            this.Controls.Add(this.ActualOrganizationNameLabel);
            this.Controls.Add(this.ActorLabel);
            this.FetchMode = FetchMode.Immediate;
            this.MinimumSize = new System.Drawing.Size(789, 593);
            this.Name = "OrganizationForm";
            this.Size = new System.Drawing.Size(789, 593);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}

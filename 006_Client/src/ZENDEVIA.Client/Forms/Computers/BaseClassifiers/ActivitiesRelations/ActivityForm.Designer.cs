using Activity = Activities.ActivityEntity;
using BindingFieldName = ActivitySettings.ActivitySettingsSet;
using ClassificationRow = ActivityClassificationModels.ActivityClassificationEntity;
using Classifier = ActivityClassifierModels.ActivityClassifierEntity;

namespace ActivityClassification
{
    public class ActivityForm : App.Components.StaffPositionFormBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public ActivityForm()
        {
            InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            EconomicActivityVCLibLinkBox.Bind(Activity.EconomicActivityField);
            RegisterControl(EconomicActivityVCLibLinkBox);
            NameDbcTextBox.Bind(Activity.NameField);
            RegisterControl(NameDbcTextBox);
            DescrDbcTextBox.Bind(Activity.DescriptionField);
            RegisterControl(DescrDbcTextBox);
            DateBeginVCLibDateBox.Bind(Activity.DateBeginField);
            RegisterControl(DateBeginVCLibDateBox);
            DateEndVCLibDateBox.Bind(Activity.DateEndField);
            RegisterControl(DateEndVCLibDateBox);

            ActivitySettingsSetsListView.Bind(Activity.ActivitySettingsSetsField);
            ActivitySettingsSetsListView.DisplayColumns = new FieldList(new ParameterItem[] { BindingFieldName.DateBeginKey, BindingFieldName.DateEndKey, BindingFieldName.SettingTypeKey });
            ActivitySettingsSetsListView.Sorting = new SortExpression(new SortItem(BindingFieldName.DateBeginKey, true));
            RegisterControl(ActivitySettingsSetsListView);

            SettingsSetForm.Bind(Activity.ActivitySettingsSetsField);
            ActivitySettingsSetsListView.AddDetailControl(SettingsSetForm);

            ActivityClassificationsDbcDataGirdView.Bind(new ColumnBinding(BindingFieldName.ActivityClassificationsKey));

            EntityLinkBoxColumn classifierColumn = new EntityLinkBoxColumn(new ColumnBinding(new ParameterItem[] { ClassificationRow.ClassifierColumn, ModuleDescriptor.NameField }), new ColumnBinding(ClassificationRow.ClassifierColumn), typeof(EntityLinkBox));
            classifierColumn.HeaderText = "Классификатор вида деятельности";
            classifierColumn.Width = 200;
            ActivityClassificationsDbcDataGirdView.Columns.Add(classifierColumn);

            EntityLinkBoxColumn recordColumn = new EntityLinkBoxColumn(new ColumnBinding(new ParameterItem[] { ClassificationRow.BaseDictionaryColumn, ModuleDescriptor.NameField }), new ColumnBinding(ClassificationRow.BaseDictionaryColumn), typeof(EntityLinkBox));
            recordColumn.HeaderText = "Запись справочника";
            recordColumn.Width = 120;
            ActivityClassificationsDbcDataGirdView.Columns.Add(recordColumn);

            DbcCheckBoxColumn excludeColumn = new DbcCheckBoxColumn(new ColumnBinding(ClassificationRow.ExcludeFromNameColumn));
            excludeColumn.HeaderText = "Исключить из наименования";
            excludeColumn.Width = 100;
            ActivityClassificationsDbcDataGirdView.Columns.Add(excludeColumn);

            ActivitySettingsSetsListView.AddDetailControl(ActivityClassificationsDbcDataGirdView);

            ActivityUnitListView.Bind(new ColumnBinding(Activity.ActivityUnitsField));
            RegisterControl(ActivityUnitListView);

            QueryParameter entitiesQuery = new QueryParameter(LogicalOperator.Or);
            entitiesQuery.Add(new Condition(LexemRecord.NameField, new ConstantValue("ZENDEVIA.ACTIVITY_VALUE"), CompareOperator.Like));
            entitiesQuery.Add(new Condition(LexemRecord.NameField, new ConstantValue("ZENDEVIA.ACTOR_INDICATOR_DETAIL"), CompareOperator.Equal));
            CommandEntity entitiesCommand = new CommandEntity("VCLib.ENTITIES", entitiesQuery);
            entitiesCommand.SetOrder(new FormSettingsData(ModuleDescriptor.NameField));

            ActivityEntitiesLinksDbcCheckedListBox.Bind(Activity.ActivityEntitiesLinksField);
            ActivityEntitiesLinksDbcCheckedListBox.SetDisplayBinding(new ColumnBinding(EntityRecord.NameField));
            ActivityEntitiesLinksDbcCheckedListBox.ItemsSource = entitiesCommand.Execute();
            RegisterControl(ActivityEntitiesLinksDbcCheckedListBox);
        }

        public override FormSettingsData CreateQuery(SettingsContext context)
        {
            FormSettingsData query = base.CreateQuery(context);
            query.AddColumn(new ColumnBinding(new ParameterItem[] { Activity.ActivitySettingsSetsField, BindingFieldName.ActivityClassificationsKey, ClassificationRow.ClassifierColumn, Classifier.EntitiesColumn }));
            return query;
        }

        private void ActivityClassificationsDbcDataGirdView_EditingControlShowing(object sender, System.Windows.Forms.DataGridViewEditingControlShowingEventArgs e)
        {
            ClassificationRow row = null;
            EntityLinkBox linkBox = e.Control as EntityLinkBox;
            if (linkBox != null)
            {
                linkBox.Filter = null;

                bool hasLexem = false;
                if (Equals(linkBox.Binding, new ColumnBinding(ClassificationRow.BaseDictionaryColumn)))
                {
                    row = linkBox.DataItem as ClassificationRow;
                    if (row != null)
                    {
                        Classifier classifier = row.Classifier();
                        LexemRecord lexem = classifier == null ? null : classifier.Entities();
                        hasLexem = lexem != null;
                    }
                }

                if (hasLexem)
                {
                    linkBox.Filter = new Condition(ModuleDescriptor.ParentField, new ConstantValue(row.Classifier().Entities().Key), CompareOperator.Equal);
                }
            }
        }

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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivityForm));
            this.EconomicActivityLabel = new System.Windows.Forms.Label();
            this.NameLabel = new System.Windows.Forms.Label();
            this.DescrLabel = new System.Windows.Forms.Label();
            this.DateBeginLabel = new System.Windows.Forms.Label();
            this.DateEndLabel = new System.Windows.Forms.Label();
            this.EconomicActivityVCLibLinkBox = new CustomControls.LinkBox();
            this.NameDbcTextBox = new TextBoxes.DbcTextBox();
            this.DescrDbcTextBox = new TextBoxes.DbcTextBox();
            this.DateBeginVCLibDateBox = new DateBoxes.DateBox();
            this.DateEndVCLibDateBox = new DateBoxes.DateBox();
            this.ActivityClassificationsDbcDataGirdView = new DbcDataGridView();
            this.HeaderPanel = new System.Windows.Forms.Panel();
            this.ActivityTabControl = new App.Tabs.GradientTabControl();
            this.ClassificationTabPage = new System.Windows.Forms.TabPage();
            this.SettingsSetForm = new ActivitySettings.ActivitySettingsSetForm();
            this.ActivitySettingsSetsListView = new DbcListView();
            this.DateBeginColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.DateEndColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.TypeColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.UnitsTabPage = new System.Windows.Forms.TabPage();
            this.ActivityUnitListView = new DbcListView();
            this.EntitiesTabPage = new System.Windows.Forms.TabPage();
            this.ActivityEntitiesLinksDbcCheckedListBox = new EntityLinksCheckedList();
            ((System.ComponentModel.ISupportInitialize)(((HostForms.ErrorProviderHost)this).errorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityClassificationsDbcDataGirdView)).BeginInit();
            this.HeaderPanel.SuspendLayout();
            this.ActivityTabControl.SuspendLayout();
            this.ClassificationTabPage.SuspendLayout();
            this.UnitsTabPage.SuspendLayout();
            this.EntitiesTabPage.SuspendLayout();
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
            // EconomicActivityLabel
            // 
            this.EconomicActivityLabel.AutoSize = true;
            this.EconomicActivityLabel.Location = new System.Drawing.Point(12, 3);
            this.EconomicActivityLabel.Name = "EconomicActivityLabel";
            this.EconomicActivityLabel.Size = new System.Drawing.Size(99, 13);
            this.EconomicActivityLabel.TabIndex = 0;
            this.EconomicActivityLabel.Text = "Вид деятельности";
            // 
            // NameLabel
            // 
            this.NameLabel.AutoSize = true;
            this.NameLabel.Location = new System.Drawing.Point(12, 28);
            this.NameLabel.Name = "NameLabel";
            this.NameLabel.Size = new System.Drawing.Size(83, 13);
            this.NameLabel.TabIndex = 2;
            this.NameLabel.Text = "Наименование";
            // 
            // DescrLabel
            // 
            this.DescrLabel.AutoSize = true;
            this.DescrLabel.Location = new System.Drawing.Point(12, 53);
            this.DescrLabel.Name = "DescrLabel";
            this.DescrLabel.Size = new System.Drawing.Size(57, 13);
            this.DescrLabel.TabIndex = 4;
            this.DescrLabel.Text = "Описание";
            // 
            // DateBeginLabel
            // 
            this.DateBeginLabel.AutoSize = true;
            this.DateBeginLabel.Location = new System.Drawing.Point(12, 78);
            this.DateBeginLabel.Name = "DateBeginLabel";
            this.DateBeginLabel.Size = new System.Drawing.Size(71, 13);
            this.DateBeginLabel.TabIndex = 6;
            this.DateBeginLabel.Text = "Дата начала";
            // 
            // DateEndLabel
            // 
            this.DateEndLabel.AutoSize = true;
            this.DateEndLabel.Location = new System.Drawing.Point(12, 103);
            this.DateEndLabel.Name = "DateEndLabel";
            this.DateEndLabel.Size = new System.Drawing.Size(89, 13);
            this.DateEndLabel.TabIndex = 8;
            this.DateEndLabel.Text = "Дата окончания";
            // 
            // EconomicActivityVCLibLinkBox
            // 
            this.EconomicActivityVCLibLinkBox.AutoSize = true;
            this.EconomicActivityVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.EconomicActivityVCLibLinkBox.NotAssigned = "";
            this.EconomicActivityVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.EconomicActivityVCLibLinkBox.Location = new System.Drawing.Point(240, 3);
            this.EconomicActivityVCLibLinkBox.Name = "EconomicActivityVCLibLinkBox";
            this.EconomicActivityVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
            this.EconomicActivityVCLibLinkBox.TabIndex = 1;
            // 
            // NameDbcTextBox
            // 
            this.NameDbcTextBox.Location = new System.Drawing.Point(240, 28);
            this.NameDbcTextBox.Name = "NameDbcTextBox";
            this.NameDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.NameDbcTextBox.TabIndex = 3;
            // 
            // DescrDbcTextBox
            // 
            this.DescrDbcTextBox.Location = new System.Drawing.Point(240, 53);
            this.DescrDbcTextBox.Name = "DescrDbcTextBox";
            this.DescrDbcTextBox.Size = new System.Drawing.Size(224, 20);
            this.DescrDbcTextBox.TabIndex = 5;
            // 
            // DateBeginVCLibDateBox
            // 
            this.DateBeginVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateBeginVCLibDateBox.DateOnly = true;
            this.DateBeginVCLibDateBox.Location = new System.Drawing.Point(240, 78);
            this.DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            this.DateBeginVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateBeginVCLibDateBox.TabIndex = 7;
            // 
            // DateEndVCLibDateBox
            // 
            this.DateEndVCLibDateBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.DateEndVCLibDateBox.DateOnly = true;
            this.DateEndVCLibDateBox.Location = new System.Drawing.Point(240, 103);
            this.DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            this.DateEndVCLibDateBox.Size = new System.Drawing.Size(120, 20);
            this.DateEndVCLibDateBox.TabIndex = 9;
            // 
            // ActivityClassificationsDbcDataGirdView
            // 
            this.ActivityClassificationsDbcDataGirdView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCellsExceptHeader;
            this.ActivityClassificationsDbcDataGirdView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCellsExceptHeaders;
            this.ActivityClassificationsDbcDataGirdView.ColumnHeadersHeight = 46;
            this.ActivityClassificationsDbcDataGirdView.DataSource = null;
            this.ActivityClassificationsDbcDataGirdView.DisplayedExpression = null;
            this.ActivityClassificationsDbcDataGirdView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActivityClassificationsDbcDataGirdView.ShowCellErrors = false;
            this.ActivityClassificationsDbcDataGirdView.ShowRowErrors = false;
            this.ActivityClassificationsDbcDataGirdView.Location = new System.Drawing.Point(356, 60);
            this.ActivityClassificationsDbcDataGirdView.Name = "ActivityClassificationsDbcDataGirdView";
            this.ActivityClassificationsDbcDataGirdView.OrderExpression = null;
            this.ActivityClassificationsDbcDataGirdView.Size = new System.Drawing.Size(433, 173);
            this.ActivityClassificationsDbcDataGirdView.Properties = null;
            this.ActivityClassificationsDbcDataGirdView.TabIndex = 2;
            this.ActivityClassificationsDbcDataGirdView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.ActivityClassificationsDbcDataGirdView_EditingControlShowing);
            // 
            // HeaderPanel
            // 
            this.HeaderPanel.Controls.Add(this.EconomicActivityLabel);
            this.HeaderPanel.Controls.Add(this.EconomicActivityVCLibLinkBox);
            this.HeaderPanel.Controls.Add(this.DateEndVCLibDateBox);
            this.HeaderPanel.Controls.Add(this.NameLabel);
            this.HeaderPanel.Controls.Add(this.DateEndLabel);
            this.HeaderPanel.Controls.Add(this.NameDbcTextBox);
            this.HeaderPanel.Controls.Add(this.DateBeginVCLibDateBox);
            this.HeaderPanel.Controls.Add(this.DescrLabel);
            this.HeaderPanel.Controls.Add(this.DateBeginLabel);
            this.HeaderPanel.Controls.Add(this.DescrDbcTextBox);
            this.HeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.HeaderPanel.Location = new System.Drawing.Point(0, 0);
            this.HeaderPanel.Name = "panel1";
            this.HeaderPanel.Size = new System.Drawing.Size(800, 126);
            this.HeaderPanel.TabIndex = 12;
            // 
            // ActivityTabControl
            // 
            this.ActivityTabControl.Controls.Add(this.ClassificationTabPage);
            this.ActivityTabControl.Controls.Add(this.UnitsTabPage);
            this.ActivityTabControl.Controls.Add(this.EntitiesTabPage);
            this.ActivityTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActivityTabControl.Location = new System.Drawing.Point(0, 126);
            this.ActivityTabControl.Name = "tabControl1";
            this.ActivityTabControl.SelectedIndex = 0;
            this.ActivityTabControl.Size = new System.Drawing.Size(800, 262);
            this.ActivityTabControl.TabIndex = 14;
            // 
            // ClassificationTabPage
            // 
            this.ClassificationTabPage.Controls.Add(this.ActivityClassificationsDbcDataGirdView);
            this.ClassificationTabPage.Controls.Add(this.SettingsSetForm);
            this.ClassificationTabPage.Controls.Add(this.ActivitySettingsSetsListView);
            this.ClassificationTabPage.Location = new System.Drawing.Point(4, 22);
            this.ClassificationTabPage.Name = "tabPage1";
            this.ClassificationTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.ClassificationTabPage.Size = new System.Drawing.Size(792, 236);
            this.ClassificationTabPage.TabIndex = 0;
            this.ClassificationTabPage.Text = "Классификация вида деятельности";
            this.ClassificationTabPage.UseVisualStyleBackColor = true;
            // 
            // SettingsSetForm
            // 
            this.SettingsSetForm.Entity = null;
            this.SettingsSetForm.DataSource = null;
            this.SettingsSetForm.Dock = System.Windows.Forms.DockStyle.Top;
            this.SettingsSetForm.FetchOnLoad = false;
            this.SettingsSetForm.IsolationLevel = System.Data.IsolationLevel.Unspecified;
            this.SettingsSetForm.Location = new System.Drawing.Point(356, 3);
            this.SettingsSetForm.MinimumSize = new System.Drawing.Size(448, 55);
            this.SettingsSetForm.Name = "SettingsSetForm";
            this.SettingsSetForm.ReadOnly = true;
            this.SettingsSetForm.Size = new System.Drawing.Size(448, 57);
            this.SettingsSetForm.TabIndex = 1;
            // 
            // ActivitySettingsSetsListView
            // 
            this.ActivitySettingsSetsListView.AllowDelete = false;
            this.ActivitySettingsSetsListView.AllowEdit = false;
            this.ActivitySettingsSetsListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.DateBeginColumnHeader,
            this.DateEndColumnHeader,
            this.TypeColumnHeader});
            this.ActivitySettingsSetsListView.Dock = System.Windows.Forms.DockStyle.Left;
            this.ActivitySettingsSetsListView.FullRowSelect = true;
            this.ActivitySettingsSetsListView.HideSelection = false;
            this.ActivitySettingsSetsListView.Location = new System.Drawing.Point(3, 3);
            this.ActivitySettingsSetsListView.MultiSelect = false;
            this.ActivitySettingsSetsListView.Name = "ActivitySettingsSetsListView";
            this.ActivitySettingsSetsListView.OrderExpression = null;
            this.ActivitySettingsSetsListView.Size = new System.Drawing.Size(353, 230);
            this.ActivitySettingsSetsListView.SourceExpression = null;
            this.ActivitySettingsSetsListView.TabIndex = 0;
            this.ActivitySettingsSetsListView.UseCompatibleStateImageBehavior = false;
            this.ActivitySettingsSetsListView.View = System.Windows.Forms.View.Details;
            this.ActivitySettingsSetsListView.WhereCondition = null;
            // 
            // DateBeginColumnHeader
            // 
            this.DateBeginColumnHeader.Text = "Дата начала";
            this.DateBeginColumnHeader.Width = 100;
            // 
            // DateEndColumnHeader
            // 
            this.DateEndColumnHeader.Text = "Дата окончания";
            this.DateEndColumnHeader.Width = 100;
            // 
            // TypeColumnHeader
            // 
            this.TypeColumnHeader.Text = "Тип";
            this.TypeColumnHeader.Width = 120;
            // 
            // UnitsTabPage
            // 
            this.UnitsTabPage.Controls.Add(this.ActivityUnitListView);
            this.UnitsTabPage.Location = new System.Drawing.Point(4, 22);
            this.UnitsTabPage.Name = "tabPage2";
            this.UnitsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.UnitsTabPage.Size = new System.Drawing.Size(792, 236);
            this.UnitsTabPage.TabIndex = 1;
            this.UnitsTabPage.Text = "Допустимые единицы учета";
            this.UnitsTabPage.UseVisualStyleBackColor = true;
            // 
            // ActivityUnitListView
            // 
            this.ActivityUnitListView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActivityUnitListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.ActivityUnitListView.FreeEdit = false;
            this.ActivityUnitListView.FullRowSelect = true;
            this.ActivityUnitListView.GridLines = true;
            this.ActivityUnitListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.ActivityUnitListView.HideSelection = false;
            this.ActivityUnitListView.KeyField = "";
            this.ActivityUnitListView.Location = new System.Drawing.Point(3, 3);
            this.ActivityUnitListView.MultiSelect = false;
            this.ActivityUnitListView.Name = "ActivityUnitListView";
            this.ActivityUnitListView.OrderExpression = null;
            this.ActivityUnitListView.ShowItemToolTips = true;
            this.ActivityUnitListView.Size = new System.Drawing.Size(786, 230);
            this.ActivityUnitListView.SourceExpression = null;
            this.ActivityUnitListView.TabIndex = 35;
            this.ActivityUnitListView.UseCompatibleStateImageBehavior = false;
            this.ActivityUnitListView.View = System.Windows.Forms.View.Details;
            // 
            // EntitiesTabPage
            // 
            this.EntitiesTabPage.Controls.Add(this.ActivityEntitiesLinksDbcCheckedListBox);
            this.EntitiesTabPage.Location = new System.Drawing.Point(4, 22);
            this.EntitiesTabPage.Name = "tabPage3";
            this.EntitiesTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.EntitiesTabPage.Size = new System.Drawing.Size(792, 236);
            this.EntitiesTabPage.TabIndex = 2;
            this.EntitiesTabPage.Text = "Область применения позици";
            this.EntitiesTabPage.UseVisualStyleBackColor = true;
            // 
            // ActivityEntitiesLinksDbcCheckedListBox
            // 
            this.ActivityEntitiesLinksDbcCheckedListBox.CheckOnClick = true;
            this.ActivityEntitiesLinksDbcCheckedListBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ActivityEntitiesLinksDbcCheckedListBox.FormattingEnabled = true;
            this.ActivityEntitiesLinksDbcCheckedListBox.ItemsSource = null;
            this.ActivityEntitiesLinksDbcCheckedListBox.Location = new System.Drawing.Point(3, 3);
            this.ActivityEntitiesLinksDbcCheckedListBox.Name = "ActivityEntitiesLinksDbcCheckedListBox";
            this.ActivityEntitiesLinksDbcCheckedListBox.Size = new System.Drawing.Size(786, 230);
            this.ActivityEntitiesLinksDbcCheckedListBox.TabIndex = 0;
            // 
            // ActivityForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.ActivityTabControl);
            this.Controls.Add(this.HeaderPanel);
            this.FetchMode = GEst.UI.FetchMode.ForMenu;
            this.FormButton = FormButtonKind.YesNoCancel;
            this.MinimumSize = new System.Drawing.Size(800, 388);
            this.Name = "ActivityForm";
            this.Size = new System.Drawing.Size(800, 388);
            ((System.ComponentModel.ISupportInitialize)(((HostForms.ErrorProviderHost)this).errorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ActivityClassificationsDbcDataGirdView)).EndInit();
            this.HeaderPanel.ResumeLayout(false);
            this.HeaderPanel.PerformLayout();
            this.ActivityTabControl.ResumeLayout(false);
            this.ClassificationTabPage.ResumeLayout(false);
            this.UnitsTabPage.ResumeLayout(false);
            this.EntitiesTabPage.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label EconomicActivityLabel;
        private System.Windows.Forms.Label DescrLabel;
        private System.Windows.Forms.Label NameLabel;
        private System.Windows.Forms.Label DateEndLabel;
        private System.Windows.Forms.Label DateBeginLabel;
        private CustomControls.LinkBox EconomicActivityVCLibLinkBox;
        private DateBoxes.DateBox DateEndVCLibDateBox;
        private DateBoxes.DateBox DateBeginVCLibDateBox;
        private TextBoxes.DbcTextBox DescrDbcTextBox;
        private TextBoxes.DbcTextBox NameDbcTextBox;
        private DbcDataGridView ActivityClassificationsDbcDataGirdView;
        private System.Windows.Forms.Panel HeaderPanel;
        private System.Windows.Forms.TabControl ActivityTabControl;
        private System.Windows.Forms.TabPage ClassificationTabPage;
        private System.Windows.Forms.TabPage UnitsTabPage;
        private DbcListView ActivityUnitListView;
        private DbcListView ActivitySettingsSetsListView;
        private System.Windows.Forms.ColumnHeader DateBeginColumnHeader;
        private System.Windows.Forms.ColumnHeader DateEndColumnHeader;
        private ActivitySettings.ActivitySettingsSetForm SettingsSetForm;
        private System.Windows.Forms.ColumnHeader TypeColumnHeader;
        private System.Windows.Forms.TabPage EntitiesTabPage;
        private EntityLinksCheckedList ActivityEntitiesLinksDbcCheckedListBox;
    }
}

/*
 * An editing form ties a document-type link box, an ordered list of specification settings with a
 * nested detail editor, and a parameters list to properties of the edited entity.
 * InitializeDataBindings binds and registers each control. The list's add and remove events and
 * the up and down buttons keep each setting's IndexNumber in step with its place in the list.
 * Because the list is sorted by that number, each reorder becomes visible only after RefreshItems.
 * OnLoaded refreshes the controls and then raises a data-changed notification.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using App.Components;
using Documents.Specification.Ui;
using GEst.UI;
using Lexem = DocumentSpecifications.DocumentSpecificationSetting;
using ObjectLexem = DocumentSettingsModel.DocumentSettings;
using ParameterLexem = DocumentSettingsParameterModel.DocumentSettingsParameter;

namespace DocumentSettings
{
    public class DocumentSettingsForm : StaffPositionFormBase
    {
        private EntityLinkBox EntitiesVCLibLinkBox;
        private DbcListView DocumentSpecificationSettingsDbcListView;
        private Label EntitiesLabel;
        private TableLayoutPanel tableLayoutPanel1;
        private GroupBox groupBox1;
        private Panel panel1;
        private GroupBox groupBox2;
        /// <summary>
        /// Nested editor for the setting chosen in the specification list; it is bound to the same
        /// collection property.
        /// </summary>
        private DocumentSpecificationSettingForm SpecificationSettingsForm;
        private ColumnHeader numberColumnHeader;
        private ColumnHeader nameColumnHeader;
        private Panel panel2;
        private Button addButton;
        private Button dellButton;
        private Button downButton;
        private Button upButton;
        private Panel panel3;
        private Panel panel4;
        private Label label2;
        private DbcListView parametersListView;
        private ColumnHeader parameterNameColumnHeader;
        private ColumnHeader parameterValueColumnHeader;
        private LinkLabel paramAddLinkLabel;
        private LinkLabel paramDelLinkLabel;
        private IContainer components = null;

        public DocumentSettingsForm()
        {
            InitializeComponent();
        }

        protected override void InitializeDataBindings()
        {
            EntitiesVCLibLinkBox.Bind(ObjectLexem.EntitiesProperty);
            // Limits the link box to records whose name equals the given constant.
            EntitiesVCLibLinkBox.Filter = new FilterCondition(LexemRecord.NameField, new ConstantItem("ZENDEVIA.DOCUMENT"), ConditionOperator.Equal);
            RegisterControl(EntitiesVCLibLinkBox);

            DocumentSpecificationSettingsDbcListView.Bind(new ColumnBinding(ObjectLexem.DocumentSpecificationSettingsProperty));
            DocumentSpecificationSettingsDbcListView.DisplayColumns = new ColumnSet(new ColumnDataType[] { Lexem.IndexNumberKey, Lexem.NameKey });
            DocumentSpecificationSettingsDbcListView.AddButton = addButton;
            DocumentSpecificationSettingsDbcListView.DeleteButton = dellButton;
            // Sorting by IndexNumber makes the displayed order follow the numbers that SwapOrder
            // and the add and remove handlers assign.
            DocumentSpecificationSettingsDbcListView.Sorting = new SortSettings(new SortItem(Lexem.IndexNumberKey, false));
            RegisterControl(DocumentSpecificationSettingsDbcListView);
            SpecificationSettingsForm.Bind(ObjectLexem.DocumentSpecificationSettingsProperty);
            // Registering the nested form as a detail control links it to the list's current item.
            DocumentSpecificationSettingsDbcListView.AddDetailControl(SpecificationSettingsForm);

            parametersListView.Bind(new ColumnBinding(ObjectLexem.ParametersProperty));
            parametersListView.DisplayColumns = new ColumnSet(new ColumnDataType[] { ParameterLexem.NameProperty, ParameterLexem.ValueLexemeProperty });
            // Parameters get add and delete link labels but no reorder handlers, so they carry no
            // ordering number.
            parametersListView.AddButton = paramAddLinkLabel;
            parametersListView.DeleteButton = paramDelLinkLabel;
            RegisterControl(parametersListView);
        }

        public override void OnLoaded()
        {
            RefreshControls();
            // Runs after RefreshControls so that change listeners see the refreshed controls.
            OnDataChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Called on the list's DataLoaded and the nested form's DataSaved; an empty list is
        /// skipped so that column widths are not fitted to nothing.
        /// </summary>
        private void ResizeColumns(object sender, EventArgs e)
        {
            if (DocumentSpecificationSettingsDbcListView.Items.Count > 0)
            {
                DocumentSpecificationSettingsDbcListView.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
        }

        /// <summary>
        /// Numbers a new setting with the collection's Count. If the collection already holds the
        /// new item, two existing settings give it 3.
        /// </summary>
        private void DocumentSpecificationSettingsDbcListView_ItemAdded(object sender, ItemsEventArgs e)
        {
            ((Lexem)e.Items[0]).IndexNumber.Value = ((ObjectLexem)Entity).DocumentSpecificationSettings.Count;
            DocumentSpecificationSettingsDbcListView.RefreshItems();
        }

        private void DocumentSpecificationSettingsDbcListView_ItemRemoved(object sender, ItemsEventArgs e)
        {
            // Closes the gap left by a removed setting: every number above the removed one drops
            // by one. For example, 1,2,3,4 with 2 removed becomes 1,2,3. Convert.ToInt32 is needed
            // because Value is an object.
            Lexem removed = (Lexem)e.Items[0];
            foreach (Lexem item in ((ObjectLexem)Entity).DocumentSpecificationSettings)
            {
                if (Convert.ToInt32(item.IndexNumber.Value) > Convert.ToInt32(removed.IndexNumber.Value))
                {
                    var record = item.IndexNumber;
                    int order = Convert.ToInt32(record.Value);
                    record.Value = order - 1;
                }
            }
        }

        /// <summary>
        /// обработчик действия кнопки "Вверх"
        /// </summary>
        private void upButton_Click(object sender, EventArgs e)
        {
            // With nothing selected the click does nothing.
            if (DocumentSpecificationSettingsDbcListView.SelectedIndices.Count > 0)
            {
                int index = DocumentSpecificationSettingsDbcListView.SelectedIndices[0];
                // The first row cannot move up.
                if (index > 0)
                {
                    // The neighbour is found by its visible row index, and its Tag holds the
                    // setting it shows.
                    SwapOrder((Lexem)DocumentSpecificationSettingsDbcListView.SelectedObject, (Lexem)DocumentSpecificationSettingsDbcListView.Items[index - 1].Tag);
                    OnDataChanged();
                    // RefreshItems re-sorts the list, so the swapped pair changes places on
                    // screen.
                    DocumentSpecificationSettingsDbcListView.RefreshItems();
                }
            }
        }

        /// <summary>
        /// обработчик действия кнопки "Вниз"
        /// </summary>
        private void downButton_Click(object sender, EventArgs e)
        {
            if (DocumentSpecificationSettingsDbcListView.SelectedIndices.Count > 0)
            {
                int index = DocumentSpecificationSettingsDbcListView.SelectedIndices[0];
                // The last row cannot move down.
                if (index < DocumentSpecificationSettingsDbcListView.Items.Count - 1)
                {
                    SwapOrder((Lexem)DocumentSpecificationSettingsDbcListView.SelectedObject, (Lexem)DocumentSpecificationSettingsDbcListView.Items[index + 1].Tag);
                    OnDataChanged();
                    DocumentSpecificationSettingsDbcListView.RefreshItems();
                }
            }
        }

        /// <summary>
        /// Exchanges the two raw IndexNumber values unchanged. For example, settings numbered 2 and
        /// 3 end up as 3 and 2.
        /// </summary>
        private static void SwapOrder(Lexem first, Lexem second)
        {
            object order = first.IndexNumber.Value;
            first.IndexNumber.Value = second.IndexNumber.Value;
            second.IndexNumber.Value = order;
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
        /// Besides the layout, this wires the ItemAdded, ItemRemoved, DataLoaded, DataSaved and
        /// up/down Click handlers. Dropping those lines would silently stop renumbering and
        /// reordering.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DocumentSettingsForm));
            EntitiesLabel = new Label();
            EntitiesVCLibLinkBox = new EntityLinkBox();
            DocumentSpecificationSettingsDbcListView = new DbcListView();
            numberColumnHeader = new ColumnHeader();
            nameColumnHeader = new ColumnHeader();
            tableLayoutPanel1 = new TableLayoutPanel();
            groupBox1 = new GroupBox();
            panel2 = new Panel();
            addButton = new Button();
            dellButton = new Button();
            downButton = new Button();
            upButton = new Button();
            groupBox2 = new GroupBox();
            SpecificationSettingsForm = new DocumentSpecificationSettingForm();
            panel4 = new Panel();
            label2 = new Label();
            parametersListView = new DbcListView();
            parameterNameColumnHeader = new ColumnHeader();
            parameterValueColumnHeader = new ColumnHeader();
            paramAddLinkLabel = new LinkLabel();
            paramDelLinkLabel = new LinkLabel();
            panel1 = new Panel();
            panel3 = new Panel();
            ((ISupportInitialize)errorProvider).BeginInit();
            tableLayoutPanel1.SuspendLayout();
            groupBox1.SuspendLayout();
            panel2.SuspendLayout();
            groupBox2.SuspendLayout();
            panel4.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // EntitiesLabel
            // 
            EntitiesLabel.AutoSize = true;
            EntitiesLabel.Location = new Point(12, 6);
            EntitiesLabel.Name = "EntitiesLabel";
            EntitiesLabel.Size = new Size(86, 13);
            EntitiesLabel.TabIndex = 0;
            EntitiesLabel.Text = "Тип документа:";
            // 
            // EntitiesVCLibLinkBox
            // 
            EntitiesVCLibLinkBox.AllowClear = true;
            EntitiesVCLibLinkBox.BorderStyle = BorderStyle.Fixed3D;
            EntitiesVCLibLinkBox.DisplayMember = "";
            EntitiesVCLibLinkBox.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(204)));
            EntitiesVCLibLinkBox.Location = new Point(104, 3);
            EntitiesVCLibLinkBox.Name = "EntitiesVCLibLinkBox";
            EntitiesVCLibLinkBox.Size = new Size(358, 20);
            EntitiesVCLibLinkBox.TabIndex = 1;
            // 
            // DocumentSpecificationSettingsDbcListView
            // 
            DocumentSpecificationSettingsDbcListView.AllowColumnReorder = false;
            DocumentSpecificationSettingsDbcListView.AllowEdit = false;
            DocumentSpecificationSettingsDbcListView.Columns.AddRange(new ColumnHeader[] {
            numberColumnHeader,
            nameColumnHeader});
            DocumentSpecificationSettingsDbcListView.Dock = DockStyle.Fill;
            DocumentSpecificationSettingsDbcListView.FullRowSelect = true;
            DocumentSpecificationSettingsDbcListView.GridLines = true;
            DocumentSpecificationSettingsDbcListView.HideSelection = false;
            DocumentSpecificationSettingsDbcListView.Location = new Point(3, 47);
            DocumentSpecificationSettingsDbcListView.MultiSelect = false;
            DocumentSpecificationSettingsDbcListView.Name = "DocumentSpecificationSettingsDbcListView";
            DocumentSpecificationSettingsDbcListView.OwnerForm = null;
            DocumentSpecificationSettingsDbcListView.ShowItemToolTips = true;
            DocumentSpecificationSettingsDbcListView.Size = new Size(188, 500);
            DocumentSpecificationSettingsDbcListView.Source = null;
            DocumentSpecificationSettingsDbcListView.TabIndex = 3;
            DocumentSpecificationSettingsDbcListView.UseCompatibleStateImageBehavior = false;
            DocumentSpecificationSettingsDbcListView.View = View.Details;
            DocumentSpecificationSettingsDbcListView.Validator = null;
            DocumentSpecificationSettingsDbcListView.ItemAdded += DocumentSpecificationSettingsDbcListView_ItemAdded;
            DocumentSpecificationSettingsDbcListView.ItemRemoved += DocumentSpecificationSettingsDbcListView_ItemRemoved;
            DocumentSpecificationSettingsDbcListView.DataLoaded += new EventHandler(ResizeColumns);
            // 
            // numberColumnHeader
            // 
            numberColumnHeader.Text = "№";
            // 
            // nameColumnHeader
            // 
            nameColumnHeader.Text = "Наименование";
            // 
            // tableLayoutPanel1
            // 
            tableLayoutPanel1.ColumnCount = 2;
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 20F));
            tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 80F));
            tableLayoutPanel1.Controls.Add(groupBox1, 0, 0);
            tableLayoutPanel1.Controls.Add(groupBox2, 1, 0);
            tableLayoutPanel1.Controls.Add(panel4, 1, 1);
            tableLayoutPanel1.Dock = DockStyle.Fill;
            tableLayoutPanel1.Location = new Point(0, 31);
            tableLayoutPanel1.Name = "tableLayoutPanel1";
            tableLayoutPanel1.RowCount = 2;
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 123F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            tableLayoutPanel1.Size = new Size(1000, 556);
            tableLayoutPanel1.TabIndex = 4;
            // 
            // groupBox1
            // 
            groupBox1.Controls.Add(DocumentSpecificationSettingsDbcListView);
            groupBox1.Controls.Add(panel2);
            groupBox1.Dock = DockStyle.Fill;
            groupBox1.Location = new Point(3, 3);
            groupBox1.Name = "groupBox1";
            tableLayoutPanel1.SetRowSpan(groupBox1, 2);
            groupBox1.Size = new Size(194, 550);
            groupBox1.TabIndex = 0;
            groupBox1.TabStop = false;
            groupBox1.Text = "Спецификация документа";
            // 
            // panel2
            // 
            panel2.Controls.Add(addButton);
            panel2.Controls.Add(dellButton);
            panel2.Controls.Add(downButton);
            panel2.Controls.Add(upButton);
            panel2.Dock = DockStyle.Top;
            panel2.Location = new Point(3, 16);
            panel2.Name = "panel2";
            panel2.Size = new Size(188, 31);
            panel2.TabIndex = 4;
            // 
            // addButton
            // 
            addButton.Image = ((Image)(resources.GetObject("addButton.Image")));
            addButton.Location = new Point(5, 4);
            addButton.Name = "addButton";
            addButton.Size = new Size(24, 23);
            addButton.TabIndex = 53;
            addButton.TabStop = false;
            addButton.Text = "";
            addButton.TextAlign = ContentAlignment.MiddleRight;
            addButton.TextImageRelation = TextImageRelation.ImageBeforeText;
            addButton.UseVisualStyleBackColor = true;
            // 
            // dellButton
            // 
            dellButton.Image = ((Image)(resources.GetObject("dellButton.Image")));
            dellButton.Location = new Point(30, 4);
            dellButton.Name = "dellButton";
            dellButton.Size = new Size(24, 23);
            dellButton.TabIndex = 54;
            dellButton.TabStop = false;
            dellButton.Text = "";
            dellButton.UseVisualStyleBackColor = true;
            // 
            // downButton
            // 
            downButton.Image = ((Image)(resources.GetObject("downButton.Image")));
            downButton.Location = new Point(80, 4);
            downButton.Name = "downButton";
            downButton.Size = new Size(24, 23);
            downButton.TabIndex = 52;
            downButton.TabStop = false;
            downButton.Text = "";
            downButton.UseVisualStyleBackColor = true;
            downButton.Click += new EventHandler(downButton_Click);
            // 
            // upButton
            // 
            upButton.Image = ((Image)(resources.GetObject("upButton.Image")));
            upButton.Location = new Point(55, 4);
            upButton.Name = "upButton";
            upButton.Size = new Size(24, 23);
            upButton.TabIndex = 51;
            upButton.TabStop = false;
            upButton.Text = "";
            upButton.UseVisualStyleBackColor = true;
            upButton.Click += new EventHandler(upButton_Click);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(SpecificationSettingsForm);
            groupBox2.Dock = DockStyle.Fill;
            groupBox2.Location = new Point(203, 3);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new Size(794, 427);
            groupBox2.TabIndex = 1;
            groupBox2.TabStop = false;
            groupBox2.Text = "Настройки спецификации";
            // 
            // SpecificationSettingsForm
            // 
            SpecificationSettingsForm.Entity = null;
            SpecificationSettingsForm.DataSource = null;
            SpecificationSettingsForm.Dock = DockStyle.Fill;
            SpecificationSettingsForm.EnableTransactions = false;
            SpecificationSettingsForm.IsolationLevel = IsolationLevel.Unspecified;
            SpecificationSettingsForm.Location = new Point(3, 16);
            SpecificationSettingsForm.MinimumSize = new Size(752, 398);
            SpecificationSettingsForm.Name = "SpecificationSettingsForm";
            SpecificationSettingsForm.Nested = true;
            SpecificationSettingsForm.Size = new Size(788, 408);
            SpecificationSettingsForm.TabIndex = 0;
            SpecificationSettingsForm.DataSaved += new EventHandler(ResizeColumns);
            // 
            // panel4
            // 
            panel4.Controls.Add(label2);
            panel4.Controls.Add(parametersListView);
            panel4.Controls.Add(paramAddLinkLabel);
            panel4.Controls.Add(paramDelLinkLabel);
            panel4.Dock = DockStyle.Fill;
            panel4.Location = new Point(203, 436);
            panel4.Name = "panel4";
            panel4.Size = new Size(794, 117);
            panel4.TabIndex = 2;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(0, 2);
            label2.Name = "label2";
            label2.Size = new Size(66, 13);
            label2.TabIndex = 37;
            label2.Text = "Параметры";
            // 
            // parametersListView
            // 
            parametersListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            parametersListView.Columns.AddRange(new ColumnHeader[] {
            parameterNameColumnHeader,
            parameterValueColumnHeader});
            parametersListView.Font = new Font("Microsoft Sans Serif", 8.25F);
            parametersListView.FullRowSelect = true;
            parametersListView.GridLines = true;
            parametersListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            parametersListView.HideSelection = false;
            parametersListView.Location = new Point(3, 18);
            parametersListView.MultiSelect = false;
            parametersListView.Name = "parametersListView";
            parametersListView.OwnerForm = null;
            parametersListView.ShowItemToolTips = true;
            parametersListView.Size = new Size(780, 96);
            parametersListView.Source = null;
            parametersListView.TabIndex = 34;
            parametersListView.UseCompatibleStateImageBehavior = false;
            parametersListView.View = View.Details;
            parametersListView.Validator = null;
            // 
            // parameterNameColumnHeader
            // 
            parameterNameColumnHeader.Text = "Наименование";
            parameterNameColumnHeader.Width = 212;
            // 
            // parameterValueColumnHeader
            // 
            parameterValueColumnHeader.Text = "Значение";
            parameterValueColumnHeader.Width = 538;
            // 
            // paramAddLinkLabel
            // 
            paramAddLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            paramAddLinkLabel.AutoSize = true;
            paramAddLinkLabel.Location = new Point(677, 2);
            paramAddLinkLabel.Name = "paramAddLinkLabel";
            paramAddLinkLabel.Size = new Size(57, 13);
            paramAddLinkLabel.TabIndex = 35;
            paramAddLinkLabel.TabStop = true;
            paramAddLinkLabel.Text = "Добавить";
            // 
            // paramDelLinkLabel
            // 
            paramDelLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            paramDelLinkLabel.AutoSize = true;
            paramDelLinkLabel.Location = new Point(733, 2);
            paramDelLinkLabel.Name = "paramDelLinkLabel";
            paramDelLinkLabel.Size = new Size(50, 13);
            paramDelLinkLabel.TabIndex = 36;
            paramDelLinkLabel.TabStop = true;
            paramDelLinkLabel.Text = "Удалить";
            // 
            // panel1
            // 
            panel1.Controls.Add(EntitiesVCLibLinkBox);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1000, 31);
            panel1.TabIndex = 5;
            // 
            // panel3
            // 
            panel3.Dock = DockStyle.Bottom;
            panel3.Location = new Point(0, 587);
            panel3.Name = "panel3";
            panel3.Size = new Size(1000, 13);
            panel3.TabIndex = 6;
            // 
            // DocumentSettingsForm
            // 
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tableLayoutPanel1);
            Controls.Add(EntitiesLabel);
            Controls.Add(panel1);
            Controls.Add(panel3);
            FetchMode = default(FetchMode);
            MinimumSize = new Size(1000, 600);
            Name = "DocumentSettingsForm";
            Size = new Size(1000, 600);
            ((ISupportInitialize)errorProvider).EndInit();
            tableLayoutPanel1.ResumeLayout(false);
            groupBox1.ResumeLayout(false);
            panel2.ResumeLayout(false);
            groupBox2.ResumeLayout(false);
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

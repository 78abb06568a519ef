/*
 * Edits a license record through a WinForms panel. InitializeComponent creates a label and an
 * editor for each field and places them at fixed pixel positions. InitializeDataBindings then
 * binds each editor to an entity property and registers it with the base form. Document-level
 * fields come from the Document property set, and license-specific ones come from LicenseEntity
 * keys. Dispose releases the component container before passing disposal to the base form.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VCLib.Common;

using VCLib.Client;
using VCLib.Expressions;

using ZENDEVIA.Entities;

using App.Components;
using Bindings;
using CheckBoxes;
using Columns;
using CustomControls;
using DateBoxes;
using DocumentFields = Documents.Document;
using LicenseFields = LicenseData.LicenseEntity;
using ILicenseContext = LicenseData.LicenseEntity;
using ListViews = VCLib.Controls;
using TextBoxes;

namespace ZENDEVIA.Client
{
    public class LicenseForm : StaffPositionFormBase
    {
        /// <summary>
        /// Editors are fields because InitializeDataBindings must reach them. Labels stay local to
        /// InitializeComponent because nothing binds to them.
        /// </summary>
        private DateBox DocDateVCLibDateBox;
        private DbcTextBox DocNumberDbcTextBox;
        private DbcListView ActorDocumentFilesDbcListView2;
        private DbcListView DocumentItemsDbcListView2;
        private DbcListView DocumentPreviewItemsDbcListView2;
        private DbcCheckBox RecalcPreviewDbcCheckBox;
        private DbcListView DocumentPreviewGroupsDbcListView2;
        private LinkBox ActorVCLibLinkBox;
        private DateBox DateBeginVCLibDateBox;
        private DateBox DateEndVCLibDateBox;
        private DbcListView OrgLicenseServiceLocationsDbcListView2;

        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private IContainer components = null;

        // Контекст данных лицензии
        private ILicenseContext LicenseContext
        {
            // A null Entity passes through the cast as null. An Entity of another type throws
            // InvalidCastException.
            get { return (ILicenseContext)Entity; }
        }

        /// <summary>
        /// The editor fields stay null until InitializeComponent runs. Any Bind call made before
        /// then would throw NullReferenceException.
        /// </summary>
        public LicenseForm()
            : base()
        {
            InitializeComponent();
        }

        //*****************************************************************************
        #region Привязка данных

        // Привязка элементов управления формы к свойствам документа
        protected override void InitializeDataBindings()
        {
            // Scalar properties bind directly. Collection properties are cast to ColumnDataType
            // and wrapped in a ColumnBinding, so each list view renders them as rows.
            DocDateVCLibDateBox.Bind(DocumentFields.DocDateProperty);
            RegisterControl(DocDateVCLibDateBox);

            DocNumberDbcTextBox.Bind(DocumentFields.DocNumberProperty);
            RegisterControl(DocNumberDbcTextBox);

            ActorDocumentFilesDbcListView2.Bind(new ColumnBinding((ColumnDataType)DocumentFields.ActorDocumentFilesProperty));
            RegisterControl(ActorDocumentFilesDbcListView2);

            DocumentItemsDbcListView2.Bind(new ColumnBinding((ColumnDataType)DocumentFields.DocumentItemsProperty));
            RegisterControl(DocumentItemsDbcListView2);

            DocumentPreviewItemsDbcListView2.Bind(new ColumnBinding((ColumnDataType)DocumentFields.DocumentPreviewItemsProperty));
            RegisterControl(DocumentPreviewItemsDbcListView2);

            RecalcPreviewDbcCheckBox.Bind(DocumentFields.RecalcPreviewProperty);
            RegisterControl(RecalcPreviewDbcCheckBox);

            DocumentPreviewGroupsDbcListView2.Bind(new ColumnBinding((ColumnDataType)DocumentFields.DocumentPreviewGroupsProperty));
            RegisterControl(DocumentPreviewGroupsDbcListView2);

            // The remaining bindings use LicenseEntity keys rather than shared Document
            // properties.
            ActorVCLibLinkBox.Bind(LicenseFields.ActorKey);
            RegisterControl(ActorVCLibLinkBox);

            DateBeginVCLibDateBox.Bind(LicenseFields.DateBeginKey);
            RegisterControl(DateBeginVCLibDateBox);

            DateEndVCLibDateBox.Bind(LicenseFields.DateEndKey);
            RegisterControl(DateEndVCLibDateBox);

            OrgLicenseServiceLocationsDbcListView2.Bind(new ColumnBinding((ColumnDataType)LicenseFields.OrgLicenseServiceLocationsKey));
            RegisterControl(OrgLicenseServiceLocationsDbcListView2);
        }

        #endregion

        //*****************************************************************************
        #region Создание и освобождение элементов формы

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal. During finalization only the
            // base class runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Labels sit at x=12 and editors at x=240. Each row starts 25 px below a 20 px row, or 125
        /// px below a 120 px list view, for example 60 + 125 = 185. Layout and errorProvider
        /// initialization are suspended so that all properties apply before one layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            var docDateLabel = new Label();
            DocDateVCLibDateBox = new DateBox();
            var docNumberLabel = new Label();
            DocNumberDbcTextBox = new DbcTextBox();
            var actorDocumentFilesLabel = new Label();
            ActorDocumentFilesDbcListView2 = new DbcListView();
            var documentItemsLabel = new Label();
            DocumentItemsDbcListView2 = new DbcListView();
            var documentPreviewItemsLabel = new Label();
            DocumentPreviewItemsDbcListView2 = new DbcListView();
            var recalcPreviewLabel = new Label();
            RecalcPreviewDbcCheckBox = new DbcCheckBox();
            var documentPreviewGroupsLabel = new Label();
            DocumentPreviewGroupsDbcListView2 = new DbcListView();
            var actorLabel = new Label();
            ActorVCLibLinkBox = new LinkBox();
            var dateBeginLabel = new Label();
            DateBeginVCLibDateBox = new DateBox();
            var dateEndLabel = new Label();
            DateEndVCLibDateBox = new DateBox();
            var orgLicenseServiceLocationsLabel = new Label();
            OrgLicenseServiceLocationsDbcListView2 = new DbcListView();
            ((ISupportInitialize)errorProvider).BeginInit();
            SuspendLayout();

            // DocDateLabel
            docDateLabel.AutoSize = true;
            docDateLabel.Location = new Point(12, 10);
            docDateLabel.Name = "DocDateLabel";
            docDateLabel.Size = new Size(124, 20);
            docDateLabel.TabIndex = 0;
            docDateLabel.Text = "Дата:";

            // DocDateVCLibDateBox
            DocDateVCLibDateBox.CustomFormat = null;
            DocDateVCLibDateBox.IsEmptyAllowed = true;
            DocDateVCLibDateBox.IsNullable = true;
            DocDateVCLibDateBox.Location = new Point(240, 10);
            DocDateVCLibDateBox.Name = "DocDateVCLibDateBox";
            DocDateVCLibDateBox.NullValue = null;
            DocDateVCLibDateBox.Size = new Size(120, 20);
            DocDateVCLibDateBox.TabIndex = 1;

            // DocNumberLabel
            docNumberLabel.AutoSize = true;
            docNumberLabel.Location = new Point(12, 35);
            docNumberLabel.Name = "DocNumberLabel";
            docNumberLabel.Size = new Size(124, 20);
            docNumberLabel.TabIndex = 2;
            docNumberLabel.Text = "Номер:";

            // DocNumberDbcTextBox
            DocNumberDbcTextBox.Location = new Point(240, 35);
            DocNumberDbcTextBox.Name = "DocNumberDbcTextBox";
            DocNumberDbcTextBox.NullValue = null;
            DocNumberDbcTextBox.Size = new Size(224, 20);
            DocNumberDbcTextBox.TabIndex = 3;

            // ActorDocumentFilesLabel
            actorDocumentFilesLabel.AutoSize = true;
            actorDocumentFilesLabel.Location = new Point(12, 60);
            actorDocumentFilesLabel.Name = "ActorDocumentFilesLabel";
            actorDocumentFilesLabel.Size = new Size(124, 20);
            actorDocumentFilesLabel.TabIndex = 4;
            actorDocumentFilesLabel.Text = "Файл документа:";

            // ActorDocumentFilesDbcListView2
            ActorDocumentFilesDbcListView2.Location = new Point(240, 60);
            ActorDocumentFilesDbcListView2.Name = "ActorDocumentFilesDbcListView2";
            ActorDocumentFilesDbcListView2.Size = new Size(224, 120);
            ActorDocumentFilesDbcListView2.FullRowSelect = true;
            ActorDocumentFilesDbcListView2.HideSelection = false;
            ActorDocumentFilesDbcListView2.View = View.Details;
            ActorDocumentFilesDbcListView2.TabIndex = 5;

            // DocumentItemsLabel
            documentItemsLabel.AutoSize = true;
            documentItemsLabel.Location = new Point(12, 185);
            documentItemsLabel.Name = "DocumentItemsLabel";
            documentItemsLabel.Size = new Size(124, 20);
            documentItemsLabel.TabIndex = 6;
            documentItemsLabel.Text = "Записи документа:";

            // DocumentItemsDbcListView2
            DocumentItemsDbcListView2.Location = new Point(240, 185);
            DocumentItemsDbcListView2.Name = "DocumentItemsDbcListView2";
            DocumentItemsDbcListView2.Size = new Size(224, 120);
            DocumentItemsDbcListView2.FullRowSelect = true;
            DocumentItemsDbcListView2.HideSelection = false;
            DocumentItemsDbcListView2.View = View.Details;
            DocumentItemsDbcListView2.TabIndex = 7;

            // DocumentPreviewItemsLabel
            documentPreviewItemsLabel.AutoSize = true;
            documentPreviewItemsLabel.Location = new Point(12, 310);
            documentPreviewItemsLabel.Name = "DocumentPreviewItemsLabel";
            documentPreviewItemsLabel.Size = new Size(124, 20);
            documentPreviewItemsLabel.TabIndex = 8;
            documentPreviewItemsLabel.Text = "Записи сводной информации документа:";

            // DocumentPreviewItemsDbcListView2
            DocumentPreviewItemsDbcListView2.Location = new Point(240, 310);
            DocumentPreviewItemsDbcListView2.Name = "DocumentPreviewItemsDbcListView2";
            DocumentPreviewItemsDbcListView2.Size = new Size(224, 120);
            DocumentPreviewItemsDbcListView2.FullRowSelect = true;
            DocumentPreviewItemsDbcListView2.HideSelection = false;
            DocumentPreviewItemsDbcListView2.View = View.Details;
            DocumentPreviewItemsDbcListView2.TabIndex = 9;

            // RecalcPreviewLabel
            recalcPreviewLabel.AutoSize = true;
            recalcPreviewLabel.Location = new Point(12, 435);
            recalcPreviewLabel.Name = "RecalcPreviewLabel";
            recalcPreviewLabel.Size = new Size(124, 20);
            recalcPreviewLabel.TabIndex = 10;
            recalcPreviewLabel.Text = "Пересчитать сводную информацию:";

            // RecalcPreviewDbcCheckBox
            RecalcPreviewDbcCheckBox.AutoSize = true;
            RecalcPreviewDbcCheckBox.Location = new Point(240, 435);
            RecalcPreviewDbcCheckBox.Name = "RecalcPreviewDbcCheckBox";
            RecalcPreviewDbcCheckBox.NullValue = null;
            RecalcPreviewDbcCheckBox.Size = new Size(224, 20);
            RecalcPreviewDbcCheckBox.TabIndex = 11;
            RecalcPreviewDbcCheckBox.Text = "Пересчитать сводную информацию";
            RecalcPreviewDbcCheckBox.UseVisualStyleBackColor = true;

            // DocumentPreviewGroupsLabel
            documentPreviewGroupsLabel.AutoSize = true;
            documentPreviewGroupsLabel.Location = new Point(12, 460);
            documentPreviewGroupsLabel.Name = "DocumentPreviewGroupsLabel";
            documentPreviewGroupsLabel.Size = new Size(124, 20);
            documentPreviewGroupsLabel.TabIndex = 12;
            documentPreviewGroupsLabel.Text = "Группы сводной информации:";

            // DocumentPreviewGroupsDbcListView2
            DocumentPreviewGroupsDbcListView2.Location = new Point(240, 460);
            DocumentPreviewGroupsDbcListView2.Name = "DocumentPreviewGroupsDbcListView2";
            DocumentPreviewGroupsDbcListView2.Size = new Size(224, 120);
            DocumentPreviewGroupsDbcListView2.FullRowSelect = true;
            DocumentPreviewGroupsDbcListView2.HideSelection = false;
            DocumentPreviewGroupsDbcListView2.View = View.Details;
            DocumentPreviewGroupsDbcListView2.TabIndex = 13;

            // ActorLabel
            actorLabel.AutoSize = true;
            actorLabel.Location = new Point(12, 585);
            actorLabel.Name = "ActorLabel";
            actorLabel.Size = new Size(124, 20);
            actorLabel.TabIndex = 14;
            actorLabel.Text = "Участник системы:";

            // ActorVCLibLinkBox
            ActorVCLibLinkBox.Location = new Point(240, 585);
            ActorVCLibLinkBox.Name = "ActorVCLibLinkBox";
            ActorVCLibLinkBox.Size = new Size(224, 20);
            ActorVCLibLinkBox.TabIndex = 15;

            // DateBeginLabel
            dateBeginLabel.AutoSize = true;
            dateBeginLabel.Location = new Point(12, 610);
            dateBeginLabel.Name = "DateBeginLabel";
            dateBeginLabel.Size = new Size(124, 20);
            dateBeginLabel.TabIndex = 16;
            dateBeginLabel.Text = "Дата начала:";

            // DateBeginVCLibDateBox
            DateBeginVCLibDateBox.CustomFormat = null;
            DateBeginVCLibDateBox.IsEmptyAllowed = true;
            DateBeginVCLibDateBox.IsNullable = true;
            DateBeginVCLibDateBox.Location = new Point(240, 610);
            DateBeginVCLibDateBox.Name = "DateBeginVCLibDateBox";
            DateBeginVCLibDateBox.NullValue = null;
            DateBeginVCLibDateBox.Size = new Size(120, 20);
            DateBeginVCLibDateBox.TabIndex = 17;

            // DateEndLabel
            dateEndLabel.AutoSize = true;
            dateEndLabel.Location = new Point(12, 635);
            dateEndLabel.Name = "DateEndLabel";
            dateEndLabel.Size = new Size(124, 20);
            dateEndLabel.TabIndex = 18;
            dateEndLabel.Text = "Дата окончания:";

            // DateEndVCLibDateBox
            DateEndVCLibDateBox.CustomFormat = null;
            DateEndVCLibDateBox.IsEmptyAllowed = true;
            DateEndVCLibDateBox.IsNullable = true;
            DateEndVCLibDateBox.Location = new Point(240, 635);
            DateEndVCLibDateBox.Name = "DateEndVCLibDateBox";
            DateEndVCLibDateBox.NullValue = null;
            DateEndVCLibDateBox.Size = new Size(120, 20);
            DateEndVCLibDateBox.TabIndex = 19;

            // OrgLicenseServiceLocationsLabel
            orgLicenseServiceLocationsLabel.AutoSize = true;
            orgLicenseServiceLocationsLabel.Location = new Point(12, 660);
            orgLicenseServiceLocationsLabel.Name = "OrgLicenseServiceLocationsLabel";
            orgLicenseServiceLocationsLabel.Size = new Size(124, 20);
            orgLicenseServiceLocationsLabel.TabIndex = 20;
            orgLicenseServiceLocationsLabel.Text = "Места оказания услуг:";

            // OrgLicenseServiceLocationsDbcListView2
            OrgLicenseServiceLocationsDbcListView2.Location = new Point(240, 660);
            OrgLicenseServiceLocationsDbcListView2.Name = "OrgLicenseServiceLocationsDbcListView2";
            OrgLicenseServiceLocationsDbcListView2.Size = new Size(224, 120);
            OrgLicenseServiceLocationsDbcListView2.FullRowSelect = true;
            OrgLicenseServiceLocationsDbcListView2.HideSelection = false;
            OrgLicenseServiceLocationsDbcListView2.View = View.Details;
            OrgLicenseServiceLocationsDbcListView2.TabIndex = 21;

            // LicenseForm
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(docDateLabel);
            Controls.Add(DocDateVCLibDateBox);
            Controls.Add(docNumberLabel);
            Controls.Add(DocNumberDbcTextBox);
            Controls.Add(actorDocumentFilesLabel);
            Controls.Add(ActorDocumentFilesDbcListView2);
            Controls.Add(documentItemsLabel);
            Controls.Add(DocumentItemsDbcListView2);
            Controls.Add(documentPreviewItemsLabel);
            Controls.Add(DocumentPreviewItemsDbcListView2);
            Controls.Add(recalcPreviewLabel);
            Controls.Add(RecalcPreviewDbcCheckBox);
            Controls.Add(documentPreviewGroupsLabel);
            Controls.Add(DocumentPreviewGroupsDbcListView2);
            Controls.Add(actorLabel);
            Controls.Add(ActorVCLibLinkBox);
            Controls.Add(dateBeginLabel);
            Controls.Add(DateBeginVCLibDateBox);
            Controls.Add(dateEndLabel);
            Controls.Add(DateEndVCLibDateBox);
            Controls.Add(orgLicenseServiceLocationsLabel);
            Controls.Add(OrgLicenseServiceLocationsDbcListView2);
            Name = "LicenseForm";
            Size = new Size(490, 810);
            ((ISupportInitialize)errorProvider).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}

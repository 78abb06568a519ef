/*
 * Builds a fixed-size form with three tabs: a read-only user grid with three link boxes, a
 * read-only login list with add and delete links, and one text box. On load the form goes to the
 * controller, the grid gets its column type, then both go to the logic layer.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;


namespace Clinic.UserManagement
{
	public class UserManagementForm : App.Components.StaffPositionFormBase
	{
        public UserManagementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The column type is set before the grid reaches GEst.Forms.Logic.OnLoadForm, so that call
        /// gets the grid already configured.
        /// </summary>
        protected override void OnLoad()
        {
            GEst.Forms.Controller.OnLoadForm(this);
            baseUsersForm.SetColumnDataType(ColumnDataType.Login);
            GEst.Forms.Logic.OnLoadForm(this, baseUsersForm);
        }

        /// <summary>
        /// Frees the designer container only on explicit disposal, not during finalization.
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
        /// Minimum and maximum size are both 585 by 510, so the form cannot be resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.LoginsTabPage = new System.Windows.Forms.TabPage();
            this.AddLogin = new System.Windows.Forms.LinkLabel();
            this.DeleteLogin = new System.Windows.Forms.LinkLabel();
            this.LoginsZENDEVIAListView = new LoginListView();
            this.LoginColumn = new System.Windows.Forms.ColumnHeader();
            this.CodeColumn = new System.Windows.Forms.ColumnHeader();
            this.SerialColumn = new System.Windows.Forms.ColumnHeader();
            this.NameColumn = new System.Windows.Forms.ColumnHeader();
            this.UserTabControl = new System.Windows.Forms.TabControl();
            this.SettingsTabPage = new System.Windows.Forms.TabPage();
            this.baseUsersForm = new UsersDataGrid();
            this.PostLinkBox = new CustomControls.LinkBox();
            this.label5 = new System.Windows.Forms.Label();
            this.SmoLinkBox = new CustomControls.LinkBox();
            this.label4 = new System.Windows.Forms.Label();
            this.BranchVCLibLinkBox = new CustomControls.LinkBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.serialTextBox = new TextBoxes.DbcTextBox();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.LoginsTabPage.SuspendLayout();
            this.UserTabControl.SuspendLayout();
            this.SettingsTabPage.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // LoginsTabPage
            // 
            this.LoginsTabPage.Controls.Add(this.AddLogin);
            this.LoginsTabPage.Controls.Add(this.DeleteLogin);
            this.LoginsTabPage.Controls.Add(this.LoginsZENDEVIAListView);
            this.LoginsTabPage.Location = new System.Drawing.Point(4, 22);
            this.LoginsTabPage.Name = "LoginsTabPage";
            this.LoginsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.LoginsTabPage.Size = new System.Drawing.Size(577, 511);
            this.LoginsTabPage.TabIndex = 1;
            this.LoginsTabPage.Text = "Доступ к другим МО";
            this.LoginsTabPage.UseVisualStyleBackColor = true;
            // 
            // AddLogin
            // 
            this.AddLogin.AutoSize = true;
            this.AddLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.AddLogin.Location = new System.Drawing.Point(461, 10);
            this.AddLogin.Name = "AddLogin";
            this.AddLogin.Size = new System.Drawing.Size(57, 13);
            this.AddLogin.TabIndex = 0;
            this.AddLogin.TabStop = true;
            this.AddLogin.Text = "Добавить";
            // 
            // DeleteLogin
            // 
            this.DeleteLogin.AutoSize = true;
            this.DeleteLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.DeleteLogin.Location = new System.Drawing.Point(524, 10);
            this.DeleteLogin.Name = "DeleteLogin";
            this.DeleteLogin.Size = new System.Drawing.Size(50, 13);
            this.DeleteLogin.TabIndex = 1;
            this.DeleteLogin.TabStop = true;
            this.DeleteLogin.Text = "Удалить";
            // 
            // LoginsZENDEVIAListView
            // 
            this.LoginsZENDEVIAListView.AllowAdd = false;
            this.LoginsZENDEVIAListView.AllowDelete = false;
            this.LoginsZENDEVIAListView.AllowEdit = false;
            this.LoginsZENDEVIAListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.LoginColumn,
            this.CodeColumn,
            this.SerialColumn,
            this.NameColumn});
            this.LoginsZENDEVIAListView.Cursor = System.Windows.Forms.Cursors.Hand;
            this.LoginsZENDEVIAListView.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.LoginsZENDEVIAListView.FullRowSelect = true;
            this.LoginsZENDEVIAListView.GridLines = true;
            this.LoginsZENDEVIAListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.LoginsZENDEVIAListView.HideSelection = false;
            this.LoginsZENDEVIAListView.Location = new System.Drawing.Point(6, 28);
            this.LoginsZENDEVIAListView.MultiSelect = false;
            this.LoginsZENDEVIAListView.Name = "LoginsZENDEVIAListView";
            this.LoginsZENDEVIAListView.SelectedLogin = null;
            this.LoginsZENDEVIAListView.ShowItemToolTips = true;
            this.LoginsZENDEVIAListView.Size = new System.Drawing.Size(568, 354);
            this.LoginsZENDEVIAListView.SmallImageList = null;
            this.LoginsZENDEVIAListView.TabIndex = 2;
            this.LoginsZENDEVIAListView.TabStop = false;
            this.LoginsZENDEVIAListView.UseCompatibleStateImageBehavior = false;
            this.LoginsZENDEVIAListView.View = System.Windows.Forms.View.Details;
            this.LoginsZENDEVIAListView.WatermarkText = null;
            // 
            // LoginColumn
            // 
            this.LoginColumn.Text = "Логин";
            this.LoginColumn.Width = 106;
            // 
            // CodeColumn
            // 
            this.CodeColumn.Text = "Код";
            this.CodeColumn.Width = 58;
            // 
            // SerialColumn
            // 
            this.SerialColumn.Text = "Наименование";
            this.SerialColumn.Width = 197;
            // 
            // NameColumn
            // 
            this.NameColumn.Text = "Адрес";
            this.NameColumn.Width = 194;
            // 
            // UserTabControl
            // 
            this.UserTabControl.Controls.Add(this.SettingsTabPage);
            this.UserTabControl.Controls.Add(this.LoginsTabPage);
            this.UserTabControl.Controls.Add(this.tabPage1);
            this.UserTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UserTabControl.Location = new System.Drawing.Point(0, 0);
            this.UserTabControl.Name = "UserTabControl";
            this.UserTabControl.SelectedIndex = 0;
            this.UserTabControl.Size = new System.Drawing.Size(585, 510);
            this.UserTabControl.TabIndex = 0;
            // 
            // SettingsTabPage
            // 
            this.SettingsTabPage.Controls.Add(this.baseUsersForm);
            this.SettingsTabPage.Controls.Add(this.PostLinkBox);
            this.SettingsTabPage.Controls.Add(this.label5);
            this.SettingsTabPage.Controls.Add(this.SmoLinkBox);
            this.SettingsTabPage.Controls.Add(this.label4);
            this.SettingsTabPage.Controls.Add(this.BranchVCLibLinkBox);
            this.SettingsTabPage.Controls.Add(this.label2);
            this.SettingsTabPage.Location = new System.Drawing.Point(4, 22);
            this.SettingsTabPage.Name = "SettingsTabPage";
            this.SettingsTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.SettingsTabPage.Size = new System.Drawing.Size(577, 484);
            this.SettingsTabPage.TabIndex = 0;
            this.SettingsTabPage.Text = "Настройки";
            this.SettingsTabPage.UseVisualStyleBackColor = true;
            // 
            // baseUsersForm
            // 
            this.baseUsersForm.Connection = null;
            this.baseUsersForm.DataSource = null;
            this.baseUsersForm.Editable = false;
            this.baseUsersForm.IsolationLevel = System.Data.IsolationLevel.Unspecified;
            this.baseUsersForm.Location = new System.Drawing.Point(6, 6);
            this.baseUsersForm.MinimumSize = new System.Drawing.Size(400, 200);
            this.baseUsersForm.Name = "baseUsersForm";
            this.baseUsersForm.ReadOnly = true;
            this.baseUsersForm.Size = new System.Drawing.Size(565, 396);
            this.baseUsersForm.TabIndex = 1;
            // 
            // PostLinkBox
            // 
            this.PostLinkBox.AutoSize = true;
            this.PostLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.PostLinkBox.ButtonText = "";
            this.PostLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.PostLinkBox.Location = new System.Drawing.Point(104, 460);
            this.PostLinkBox.Name = "PostLinkBox";
            this.PostLinkBox.Size = new System.Drawing.Size(467, 20);
            this.PostLinkBox.TabIndex = 18;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(5, 463);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(65, 13);
            this.label5.TabIndex = 17;
            this.label5.Text = "Должность";
            // 
            // SmoLinkBox
            // 
            this.SmoLinkBox.AutoSize = true;
            this.SmoLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.SmoLinkBox.ButtonText = "";
            this.SmoLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.SmoLinkBox.Location = new System.Drawing.Point(104, 434);
            this.SmoLinkBox.Name = "SmoLinkBox";
            this.SmoLinkBox.Size = new System.Drawing.Size(467, 20);
            this.SmoLinkBox.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 437);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(31, 13);
            this.label4.TabIndex = 15;
            this.label4.Text = "СМО";
            // 
            // BranchVCLibLinkBox
            // 
            this.BranchVCLibLinkBox.AutoSize = true;
            this.BranchVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.BranchVCLibLinkBox.ButtonText = "";
            this.BranchVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.BranchVCLibLinkBox.Location = new System.Drawing.Point(104, 408);
            this.BranchVCLibLinkBox.Name = "BranchVCLibLinkBox";
            this.BranchVCLibLinkBox.Size = new System.Drawing.Size(467, 20);
            this.BranchVCLibLinkBox.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 410);
            this.label2.Name = "Подразделение";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 12;
            this.label2.Text = "Филиал МО";
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.serialTextBox);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(577, 511);
            this.tabPage1.TabIndex = 2;
            this.tabPage1.Text = "Дополнительно";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // serialTextBox
            // 
            this.serialTextBox.Location = new System.Drawing.Point(216, 6);
            this.serialTextBox.Name = "SerialTextBox";
            this.serialTextBox.Size = new System.Drawing.Size(113, 20);
            this.serialTextBox.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(1, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(209, 13);
            this.label6.TabIndex = 4;
            this.label6.Text = "Серия направления на госпитализацию";
            // 
            // UserManagementForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.UserTabControl);
            this.FetchMode = GEst.UI.FetchMode.None;
            this.MaximumSize = new System.Drawing.Size(585, 510);
            this.MinimumSize = new System.Drawing.Size(585, 510);
            this.Name = "UserForm";
            this.Size = new System.Drawing.Size(585, 510);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.LoginsTabPage.ResumeLayout(false);
            this.LoginsTabPage.PerformLayout();
            this.UserTabControl.ResumeLayout(false);
            this.SettingsTabPage.ResumeLayout(false);
            this.SettingsTabPage.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #region ComponentDesigner definitions

        private System.Windows.Forms.TabPage LoginsTabPage;
        private System.Windows.Forms.LinkLabel AddLogin;
        private System.Windows.Forms.LinkLabel DeleteLogin;
        private LoginListView LoginsZENDEVIAListView;
        private System.Windows.Forms.ColumnHeader LoginColumn;
        private System.Windows.Forms.ColumnHeader CodeColumn;
        private System.Windows.Forms.ColumnHeader SerialColumn;
        private System.Windows.Forms.ColumnHeader NameColumn;
        private System.Windows.Forms.TabControl UserTabControl;
        private System.Windows.Forms.TabPage SettingsTabPage;
        private CustomControls.LinkBox SmoLinkBox;
        private System.Windows.Forms.Label label4;
        private CustomControls.LinkBox BranchVCLibLinkBox;
        private System.Windows.Forms.Label label2;
        private CustomControls.LinkBox PostLinkBox;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TabPage tabPage1;
        protected TextBoxes.DbcTextBox serialTextBox;
        private System.Windows.Forms.Label label6;
        private UsersDataGrid baseUsersForm;
        private System.ComponentModel.IContainer components = null;

        #endregion ComponentDesigner definitions
    }
}

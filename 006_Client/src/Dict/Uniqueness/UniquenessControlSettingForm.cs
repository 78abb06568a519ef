/*
 * Edits a uniqueness-control setting record. The user picks an entity, a path to a reference
 * column in it, an object behind that reference, a lexeme filter and type, and a closing lexeme
 * with a filter of objects to close. InitializeDataBindings binds the controls to setting keys.
 * OnLoaded then replays the entity handler with the form as sender, which only recomputes which
 * controls are editable, and queries the stored dictionary object to show it. Later user edits
 * cascade: a new entity clears the path and lexeme, and a new path clears the closing settings and
 * the selected object.
 */
using App.Components;
using System;
using System.Linq;
using System.Windows.Forms;
using VCLib.Entities;
using UniquenessControlSetting = App.Settings.UniquenessControlSetting;

namespace LexemeSettings.Forms
{
    ///<summary>
    ///<para>Редактор уникальности значений колонок определенной таблицы, а так же необходимость проверки этой уникальности перед сохранением.</para>
    ///</summary>
	public class UniquenessControlSettingForm : StaffPositionFormBase
	{
		private EntityLinkBox EntitiesVCLibLinkBox;
		private TextBoxes.DbcTextBox DictionaryAttributePathDbcTextBox;
		/// <summary>
		/// Not bound to a key: its selection is copied into DictionaryObjectId by
		/// DictionaryObjectIDDbcLinkBox_OnEdited and restored by a query in OnLoaded.
		/// </summary>
		private DbcLinkBox DictionaryObjectIDDbcLinkBox;
		private DbcFilterEditor LexemDbcFilterEditor;
		private DbcComboBox LexemTypeDbcComboBoxTbl;
		private DbcFilterEditor ObjectsToCloseDbcFilterEditor;
		private TextBoxes.DbcTextBox CloseLexemDbcTextBox;
		private System.Windows.Forms.Label EntitiesLabel;
		private System.Windows.Forms.Label DictionaryAttributePathLabel;
		private System.Windows.Forms.Label DictionaryObjectIDLabel;
		private System.Windows.Forms.Label LexemTypeLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TabControl tabControl1;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button SetDAttrButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel ParseLinkLabel;

		// редактируемая настройка
		private UniquenessControlSetting ApplicationTRUniquenessControlSetting
		{
			// Casts the base form's Entity, so the form works only when it edits a
			// UniquenessControlSetting record; any other type makes the cast throw.
			get { return (UniquenessControlSetting)this.Entity; }
		}

		/// <summary>
		/// True only while OnLoaded assigns the dictionary object, so
		/// DictionaryObjectIDDbcLinkBox_OnEdited ignores that assignment instead of writing it back
		/// and flagging a change.
		/// </summary>
		private bool _refreshing = false;	// признак: перезаполняются данные
		private System.ComponentModel.IContainer components = null;

		// конструктор
		public UniquenessControlSettingForm()
		{
			InitializeComponent();
		}

		// привязка элементов управления к данным
		protected override void InitializeDataBindings()
		{
			this.EntitiesVCLibLinkBox.Bind(UniquenessControlSetting.EntitiesKey);
			this.RegisterControl(this.EntitiesVCLibLinkBox);
			this.DictionaryAttributePathDbcTextBox.Bind(UniquenessControlSetting.AttributePathKey);
			this.RegisterControl(this.DictionaryAttributePathDbcTextBox);
			this.LexemDbcFilterEditor.Bind(UniquenessControlSetting.LexemKey);
			// Both filter editors are marked bound after Bind; the text, link and combo boxes are
			// not.
			this.LexemDbcFilterEditor.IsBound = true;
			this.RegisterControl(this.LexemDbcFilterEditor);
			this.LexemTypeDbcComboBoxTbl.Bind(UniquenessControlSetting.LexemTypeKey);
			this.RegisterControl(this.LexemTypeDbcComboBoxTbl);
			this.ObjectsToCloseDbcFilterEditor.Bind(UniquenessControlSetting.ObjectsToCloseKey);
			this.ObjectsToCloseDbcFilterEditor.IsBound = true;
			this.RegisterControl(this.ObjectsToCloseDbcFilterEditor);
			this.CloseLexemDbcTextBox.Bind(UniquenessControlSetting.CloseLexemKey);
			this.RegisterControl(this.CloseLexemDbcTextBox);
			// The dictionary object box gets item settings only and no key binding, because its
			// value is stored as a string key by hand.
			this.DictionaryObjectIDDbcLinkBox.ItemSettings = new FormSettingsData(ModuleDescriptor.ColumnType);
		}

		public override FormSettingsData CreateQuery(SettingsContext f)
		{
			FormSettingsData settings = base.CreateQuery(f);
			// The base query is kept and only its entity name is replaced.
			settings.EntityName = "ZENDEVIA.UNIQUENESS_CONTROL_SETTING";
			return settings;
		}

		// перезаполнение элементов управления по данным настройки
		public override void OnLoaded()
		{
			// Passing the form as sender recomputes table names and read-only states for the
			// stored entity and path without clearing stored values, since the clearing branches
			// run only for other senders.
			this.EntitiesVCLibLinkBox_ValueChanged(this, EventArgs.Empty);
			this._refreshing = true;
			try
			{
				// The lookup needs entity, path and object id all set. The ReadOnly check reuses
				// the result of the path handler just called, which leaves the box read-only when
				// the path did not resolve.
				if (this.ApplicationTRUniquenessControlSetting.Entities != null && !this.ApplicationTRUniquenessControlSetting.AttributePath.IsEmpty && !this.ApplicationTRUniquenessControlSetting.DictionaryObjectId.IsEmpty && !this.DictionaryObjectIDDbcLinkBox.ReadOnly)
				{
					// The path is resolved against the entity's definition to get the referenced
					// table; that table's key field is then matched against the stored id.
					ColumnBinding column = ColumnBinding.Parse((string)this.ApplicationTRUniquenessControlSetting.AttributePath.Value);
					ObjectDefinition table = column.Resolve(ObjectDefinition.Get((string)this.ApplicationTRUniquenessControlSetting.Entities.Name.Value));
					CommandEntity command = new CommandEntity(table.DataName, new EqualParameter(new ConfigKey(table.KeyField.Name), new ValueParameter(this.ApplicationTRUniquenessControlSetting.DictionaryObjectId.Value)));
					// At most one record is fetched; when none matches, FirstOrDefault yields null
					// and the box shows no object.
					command.MaxRecords = 1;
					command.ResultSettings = new FormSettingsData(ModuleDescriptor.ColumnType);
					CommandResult result = command.Execute();
					this.DictionaryObjectIDDbcLinkBox.SelectedObject = result.FirstOrDefault();
				}
			}
			finally
			{
				this._refreshing = false;
			}
			// Runs after the flag is reset, and also when no lookup took place.
			this.RefreshControls();
		}

		// обработчик: изменена сущность
		private void EntitiesVCLibLinkBox_ValueChanged(object sender, EventArgs e)
		{
			// With no entity, the path picker button and lexeme filter are disabled, and the
			// filter gets a null table name.
			this.SetDAttrButton.Enabled = this.ApplicationTRUniquenessControlSetting.Entities != null;
			this.LexemDbcFilterEditor.ReadOnly = this.ApplicationTRUniquenessControlSetting.Entities == null;

			LexemRecord lexem = this.ApplicationTRUniquenessControlSetting.Entities;
			this.LexemDbcFilterEditor.TableName = lexem == null ? null : (string)lexem.Name.Value;

			// Only an edit from a control clears the path and lexeme, since both refer to columns
			// of the previous entity.
			if (sender != this)
			{
				this.ApplicationTRUniquenessControlSetting.AttributePath.Value = null;
				this.ApplicationTRUniquenessControlSetting.Lexem.Value = null;
				this.LexemDbcFilterEditor.Clear();
			}
			// Chains into the path handler with the same sender, so a user entity change also
			// clears the closing settings.
			this.DictionaryAttributePathDbcTextBox_Edited(sender, e);
		}

		// обработчик: изменен путь до ссылки на справочник
		private void DictionaryAttributePathDbcTextBox_Edited(object sender, EventArgs e)
		{
			// включение-выключение элементов интерфейса
			this.CloseLexemDbcTextBox.ReadOnly = true;
			// All three path-dependent controls start read-only and are unlocked only if the path
			// resolves. For example, with an entity set but an empty path, they stay read-only.
			this.ObjectsToCloseDbcFilterEditor.ReadOnly = true;
			this.DictionaryObjectIDDbcLinkBox.ReadOnly = true;

			if (this.ApplicationTRUniquenessControlSetting.Entities != null && !this.ApplicationTRUniquenessControlSetting.AttributePath.IsEmpty)
			{
				// пытаемся
				try
				{
					// If parsing or resolving throws, the message is shown and the controls keep
					// the read-only state set above.
					ColumnBinding column = ColumnBinding.Parse((string)this.ApplicationTRUniquenessControlSetting.AttributePath.Value);
					ObjectDefinition table = column.Resolve(ObjectDefinition.Get((string)this.ApplicationTRUniquenessControlSetting.Entities.Name.Value));
					// Both controls work on the table the path points to, not on the selected
					// entity's table.
					this.ObjectsToCloseDbcFilterEditor.TableName = table.DataName;
					this.DictionaryObjectIDDbcLinkBox.TableName = table.DataName;
					this.CloseLexemDbcTextBox.ReadOnly = false;
					this.ObjectsToCloseDbcFilterEditor.ReadOnly = false;
					this.DictionaryObjectIDDbcLinkBox.ReadOnly = false;
				}
				// если есть ошибка
				catch (Exception ex)
				{
					// выдаем сообщение
					ErrorHandler.Show(ex.Message, "DictionaryAttributePathDbcTextBox_OnEdited");
				}
			}

			// On a user edit, the closing lexeme, objects to close and selected object are
			// cleared, because they belong to the previous target table.
			if (sender != this)
			{
				this.ApplicationTRUniquenessControlSetting.CloseLexem.Value = null;
				this.ApplicationTRUniquenessControlSetting.ObjectsToClose.Value = null;
				this.CloseLexemDbcTextBox.Clear();
				this.ObjectsToCloseDbcFilterEditor.Clear();
				this.DictionaryObjectIDDbcLinkBox.SelectedObject = null;
			}
		}

		// обработчик: разбор лексемы закрытия
		private void ParseLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (!this.ApplicationTRUniquenessControlSetting.CloseLexem.IsEmpty)
			{
				// The return value is not used; only the call to ExpressionParser.Parse on the
				// closing lexeme text happens here.
				ExpressionParser.Parse((string)this.ApplicationTRUniquenessControlSetting.CloseLexem.Value);
			}
		}

		// обработчик: клик в кнопке "...", задает путь до ссылки на справочник
		private void SetDAttrButton_Click(object sender, EventArgs e)
		{
			using (EntityUnitOfWork selector = new EntityUnitOfWork())
			{
				// The selector offers single reference columns only, with system, virtual and
				// collection columns hidden.
				selector.ShowSystemColumns = false;
				selector.ShowVirtualColumns = false;
				selector.AllowMultiSelect = false;
				selector.ReferencesOnly = true;
				selector.ShowCollections = false;

				ColumnBinding current = null;
				ColumnBinding selected;
				if (!this.ApplicationTRUniquenessControlSetting.AttributePath.IsEmpty)
				{
					// пытаемся
					try
					{
						// A path that fails to parse is reported, and the selector then opens with
						// no preselection.
						current = ColumnBinding.Parse((string)this.ApplicationTRUniquenessControlSetting.AttributePath.Value);
					}
					// если есть ошибка
					catch (Exception ex)
					{
						// выдаем сообщение
						ErrorHandler.Show(ex.Message, "SetDAttrButton_Click");
					}
				}

				LexemRecord lexem = this.ApplicationTRUniquenessControlSetting.Entities;
				// Initialized with the entity name, or null when none is chosen; the button is
				// disabled in that case by the entity handler.
				selector.Initialize(lexem == null ? null : (string)lexem.Name.Value, current);
				selected = selector.Select(true) as ColumnBinding;
				if (selected != null)
				{
					// Sets the text box rather than the field, so storing the path is left to the
					// text box's binding.
					this.DictionaryAttributePathDbcTextBox.Text = selected.Path;
				}
			}
		}

		// обработчик: изменен объект справочника
		private void DictionaryObjectIDDbcLinkBox_OnEdited(object sender, EventArgs e)
		{
			// пока не перезаполняются данные
			if (!this._refreshing)
			{
				FieldValue field = this.ApplicationTRUniquenessControlSetting.DictionaryObjectId;
				ModuleDescriptor selected = this.DictionaryObjectIDDbcLinkBox.SelectedObject;
				// Stores the selected object's key as a string, or null when the selection is
				// cleared; OnDataChanged then reports the edit.
				field.Value = selected == null ? null : Convert.ToString(selected.Key);
				this.OnDataChanged();
			}
		}

		// уничтожение
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout: a top panel with entity, path and dictionary object, and below it
		/// tabs for the lexeme filter and for the closing lexeme with its objects filter.
		/// </summary>
		private void InitializeComponent()
		{
			this.EntitiesLabel = new System.Windows.Forms.Label();
			this.DictionaryAttributePathLabel = new System.Windows.Forms.Label();
			this.DictionaryObjectIDLabel = new System.Windows.Forms.Label();
			this.LexemTypeLabel = new System.Windows.Forms.Label();
			this.EntitiesVCLibLinkBox = new EntityLinkBox();
			this.DictionaryAttributePathDbcTextBox = new TextBoxes.DbcTextBox();
			this.DictionaryObjectIDDbcLinkBox = new DbcLinkBox();
			this.LexemDbcFilterEditor = new DbcFilterEditor();
			this.LexemTypeDbcComboBoxTbl = new DbcComboBox();
			this.ObjectsToCloseDbcFilterEditor = new DbcFilterEditor();
			this.CloseLexemDbcTextBox = new TextBoxes.DbcTextBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.SetDAttrButton = new System.Windows.Forms.Button();
			this.tabControl1 = new System.Windows.Forms.TabControl();
			this.tabPage1 = new System.Windows.Forms.TabPage();
			this.panel2 = new System.Windows.Forms.Panel();
			this.tabPage2 = new System.Windows.Forms.TabPage();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.ParseLinkLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.panel1.SuspendLayout();
			this.tabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// EntitiesLabel
			// 
			this.EntitiesLabel.AutoSize = true;
			this.EntitiesLabel.Location = new System.Drawing.Point(4, 6);
			this.EntitiesLabel.Name = "EntitiesLabel";
			this.EntitiesLabel.Size = new System.Drawing.Size(57, 13);
			this.EntitiesLabel.TabIndex = 0;
			this.EntitiesLabel.Text = "Сущность";
			// 
			// DictionaryAttributePathLabel
			// 
			this.DictionaryAttributePathLabel.AutoSize = true;
			this.DictionaryAttributePathLabel.Location = new System.Drawing.Point(4, 32);
			this.DictionaryAttributePathLabel.Name = "DictionaryAttributePathLabel";
			this.DictionaryAttributePathLabel.Size = new System.Drawing.Size(164, 13);
			this.DictionaryAttributePathLabel.TabIndex = 2;
			this.DictionaryAttributePathLabel.Text = "Путь до ссылки на справочник";
			// 
			// DictionaryObjectIDLabel
			// 
			this.DictionaryObjectIDLabel.AutoSize = true;
			this.DictionaryObjectIDLabel.Location = new System.Drawing.Point(4, 57);
			this.DictionaryObjectIDLabel.Name = "DictionaryObjectIDLabel";
			this.DictionaryObjectIDLabel.Size = new System.Drawing.Size(113, 13);
			this.DictionaryObjectIDLabel.TabIndex = 5;
			this.DictionaryObjectIDLabel.Text = "Объект справочника";
			// 
			// LexemTypeLabel
			// 
			this.LexemTypeLabel.AutoSize = true;
			this.LexemTypeLabel.Location = new System.Drawing.Point(3, 6);
			this.LexemTypeLabel.Name = "LexemTypeLabel";
			this.LexemTypeLabel.Size = new System.Drawing.Size(78, 13);
			this.LexemTypeLabel.TabIndex = 0;
			this.LexemTypeLabel.Text = "Тип лексемы:";
			// 
			// EntitiesVCLibLinkBox
			// 
			this.EntitiesVCLibLinkBox.AutoSize = true;
			this.EntitiesVCLibLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.EntitiesVCLibLinkBox.EmptyText = "";
			this.EntitiesVCLibLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.EntitiesVCLibLinkBox.Location = new System.Drawing.Point(174, 3);
			this.EntitiesVCLibLinkBox.Name = "EntitiesVCLibLinkBox";
			this.EntitiesVCLibLinkBox.Size = new System.Drawing.Size(224, 20);
			this.EntitiesVCLibLinkBox.TabIndex = 1;
			this.EntitiesVCLibLinkBox.ValueEdited += new System.EventHandler(this.EntitiesVCLibLinkBox_ValueChanged);
			// 
			// DictionaryAttributePathDbcTextBox
			// 
			this.DictionaryAttributePathDbcTextBox.Location = new System.Drawing.Point(174, 29);
			this.DictionaryAttributePathDbcTextBox.Name = "DictionaryAttributePathDbcTextBox";
			this.DictionaryAttributePathDbcTextBox.Size = new System.Drawing.Size(224, 20);
			this.DictionaryAttributePathDbcTextBox.TabIndex = 3;
			this.DictionaryAttributePathDbcTextBox.ValueEdited += new System.EventHandler(this.DictionaryAttributePathDbcTextBox_Edited);
			// 
			// DictionaryObjectIDDbcLinkBox
			// 
			this.DictionaryObjectIDDbcLinkBox.AutoSize = true;
			this.DictionaryObjectIDDbcLinkBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.DictionaryObjectIDDbcLinkBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.DictionaryObjectIDDbcLinkBox.Location = new System.Drawing.Point(174, 54);
			this.DictionaryObjectIDDbcLinkBox.Name = "DictionaryObjectIDDbcLinkBox";
			this.DictionaryObjectIDDbcLinkBox.Size = new System.Drawing.Size(224, 20);
			this.DictionaryObjectIDDbcLinkBox.TabIndex = 6;
			this.DictionaryObjectIDDbcLinkBox.ValueEdited += new System.EventHandler(this.DictionaryObjectIDDbcLinkBox_OnEdited);
			// 
			// LexemDbcFilterEditor
			// 
			this.LexemDbcFilterEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.LexemDbcFilterEditor.TableName = null;
			this.LexemDbcFilterEditor.ShowHeader = false;
			this.LexemDbcFilterEditor.Location = new System.Drawing.Point(3, 30);
			this.LexemDbcFilterEditor.Name = "LexemDbcFilterEditor";
			this.LexemDbcFilterEditor.ShowToolbar = false;
			this.LexemDbcFilterEditor.Size = new System.Drawing.Size(678, 234);
			this.LexemDbcFilterEditor.TabIndex = 1;
			// 
			// LexemTypeDbcComboBoxTbl
			// 
			this.LexemTypeDbcComboBoxTbl.AllowNull = true;
			this.LexemTypeDbcComboBoxTbl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.LexemTypeDbcComboBoxTbl.FormattingEnabled = true;
			this.LexemTypeDbcComboBoxTbl.Location = new System.Drawing.Point(87, 3);
			this.LexemTypeDbcComboBoxTbl.Name = "LexemTypeDbcComboBoxTbl";
			this.LexemTypeDbcComboBoxTbl.Size = new System.Drawing.Size(286, 21);
			this.LexemTypeDbcComboBoxTbl.TabIndex = 1;
			// 
			// ObjectsToCloseDbcFilterEditor
			// 
			this.ObjectsToCloseDbcFilterEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ObjectsToCloseDbcFilterEditor.TableName = null;
			this.ObjectsToCloseDbcFilterEditor.ShowHeader = false;
			this.ObjectsToCloseDbcFilterEditor.Location = new System.Drawing.Point(203, 3);
			this.ObjectsToCloseDbcFilterEditor.Name = "ObjectsToCloseDbcFilterEditor";
			this.ObjectsToCloseDbcFilterEditor.ShowToolbar = false;
			this.ObjectsToCloseDbcFilterEditor.Size = new System.Drawing.Size(478, 261);
			this.ObjectsToCloseDbcFilterEditor.TabIndex = 1;
			// 
			// CloseLexemDbcTextBox
			// 
			this.CloseLexemDbcTextBox.AcceptsReturn = true;
			this.CloseLexemDbcTextBox.AcceptsTab = true;
			this.CloseLexemDbcTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CloseLexemDbcTextBox.Location = new System.Drawing.Point(3, 16);
			this.CloseLexemDbcTextBox.Multiline = true;
			this.CloseLexemDbcTextBox.Name = "CloseLexemDbcTextBox";
			this.CloseLexemDbcTextBox.Size = new System.Drawing.Size(194, 242);
			this.CloseLexemDbcTextBox.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.SetDAttrButton);
			this.panel1.Controls.Add(this.DictionaryAttributePathLabel);
			this.panel1.Controls.Add(this.DictionaryObjectIDDbcLinkBox);
			this.panel1.Controls.Add(this.EntitiesLabel);
			this.panel1.Controls.Add(this.DictionaryObjectIDLabel);
			this.panel1.Controls.Add(this.EntitiesVCLibLinkBox);
			this.panel1.Controls.Add(this.DictionaryAttributePathDbcTextBox);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(692, 78);
			this.panel1.TabIndex = 0;
			// 
			// SetDAttrButton
			// 
			this.SetDAttrButton.Location = new System.Drawing.Point(404, 27);
			this.SetDAttrButton.Name = "SetDAttrButton";
			this.SetDAttrButton.Size = new System.Drawing.Size(27, 23);
			this.SetDAttrButton.TabIndex = 4;
			this.SetDAttrButton.Text = "...";
			this.SetDAttrButton.UseVisualStyleBackColor = true;
			this.SetDAttrButton.Click += new System.EventHandler(this.SetDAttrButton_Click);
			// 
			// tabControl1
			// 
			this.tabControl1.Controls.Add(this.tabPage1);
			this.tabControl1.Controls.Add(this.tabPage2);
			this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tabControl1.Location = new System.Drawing.Point(0, 78);
			this.tabControl1.Name = "tabControl1";
			this.tabControl1.SelectedIndex = 0;
			this.tabControl1.Size = new System.Drawing.Size(692, 293);
			this.tabControl1.TabIndex = 1;
			// 
			// tabPage1
			// 
			this.tabPage1.Controls.Add(this.LexemDbcFilterEditor);
			this.tabPage1.Controls.Add(this.panel2);
			this.tabPage1.Location = new System.Drawing.Point(4, 22);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage1.Size = new System.Drawing.Size(684, 267);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "Лексема";
			this.tabPage1.UseVisualStyleBackColor = true;
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.LexemTypeLabel);
			this.panel2.Controls.Add(this.LexemTypeDbcComboBoxTbl);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 3);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(678, 27);
			this.panel2.TabIndex = 0;
			// 
			// tabPage2
			// 
			this.tabPage2.Controls.Add(this.ObjectsToCloseDbcFilterEditor);
			this.tabPage2.Controls.Add(this.groupBox1);
			this.tabPage2.Location = new System.Drawing.Point(4, 22);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
			this.tabPage2.Size = new System.Drawing.Size(684, 267);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Настройка закрытия предыдущих актуальных объектов";
			this.tabPage2.UseVisualStyleBackColor = true;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.CloseLexemDbcTextBox);
			this.groupBox1.Controls.Add(this.ParseLinkLabel);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.groupBox1.Location = new System.Drawing.Point(3, 3);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(200, 261);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Лексема закрытия";
			// 
			// ParseLinkLabel
			// 
			this.ParseLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ParseLinkLabel.AutoSize = true;
			this.ParseLinkLabel.Location = new System.Drawing.Point(160, 0);
			this.ParseLinkLabel.Name = "ParseLinkLabel";
			this.ParseLinkLabel.Size = new System.Drawing.Size(34, 13);
			this.ParseLinkLabel.TabIndex = 1;
			this.ParseLinkLabel.TabStop = true;
			this.ParseLinkLabel.Text = "Parse";
			this.ParseLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ParseLinkLabel_LinkClicked);
			// 
			// UniquenessControlSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tabControl1);
			this.Controls.Add(this.panel1);
			this.FetchMode = GEst.UI.FetchMode.None;
			this.MinimumSize = new System.Drawing.Size(692, 371);
			this.Name = "UniquenessControlSettingForm";
			this.Size = new System.Drawing.Size(692, 371);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.tabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}

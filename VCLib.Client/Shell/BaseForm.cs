using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Client
{
    /// <summary>
    /// The main window: the modules' menu and a tab per open list or record; it runs COMMAND_OPEN_LIST and COMMAND_OPEN_FORM
    /// (a record in the form registered for its DataName).
    /// </summary>
    public class BaseForm : Form, IProcessExecutor
    {
        private readonly MenuStrip menu = new MenuStrip();
        private readonly StatusStrip status = new StatusStrip();
        private readonly List<FormRegistration> forms = new List<FormRegistration>();
        private readonly List<ProcessBase> processModules = new List<ProcessBase>();

        public BaseForm()
        {
            Size = new Size(1100, 760);
            Tabs = new TabControl { Dock = DockStyle.Fill };
            status.Items.Add(new ToolStripStatusLabel());
            Controls.Add(Tabs);
            Controls.Add(menu);
            Controls.Add(status);
            MainMenuStrip = menu;
        }

        public static BaseForm MainForm { get; internal set; }

        public string ApplicationCode { get; set; }
        /// <summary>The menu the client process modules build.</summary>
        public TreeNode2 MenuTree { get; } = new TreeNode2("");
        public TabControl Tabs { get; }
        public IReadOnlyList<FormRegistration> Forms => forms;
        /// <summary>The client process modules the modules registered (one instance each).</summary>
        public IReadOnlyList<ProcessBase> ProcessModules => processModules;
        /// <summary>Shows the forms of the client commands.</summary>
        public static FormManager FormManager { get; } = new FormManager();

        /// <summary>
        /// Registers the forms, gives the client commands to the registered handler (if any), starts the report parameters'
        /// holder, works in appSettings "ClientModule", has the modules build the menu and shows it and the title.
        /// </summary>
        internal void Start()
        {
            IProcessExecutor commands = this;
            foreach (Type t in ClientDefinitionsManager.Definitions.Where(t => typeof(CommandUIHandlerBase).IsAssignableFrom(t)))
                commands = (IProcessExecutor)Activator.CreateInstance(t, true);
            ClientCommandManager.Commands["COMMAND_OPEN_LIST"] = commands;
            ClientCommandManager.Commands["COMMAND_OPEN_FORM"] = commands;
            RegisterModules();
            foreach (Type t in ClientDefinitionsManager.Definitions.Where(t => typeof(ProcessBase).IsAssignableFrom(t)))
                processModules.Add((ProcessBase)Activator.CreateInstance(t, true));
            foreach (Type t in ClientDefinitionsManager.Definitions.Where(t => typeof(org.Client.ReportModuleBase).IsAssignableFrom(t)))
                ((org.Client.ReportModuleBase)Activator.CreateInstance(t, true)).Start();
            if (!string.IsNullOrEmpty(System.Configuration.ConfigurationManager.AppSettings["ClientModule"]))
                WorkIn(System.Configuration.ConfigurationManager.AppSettings["ClientModule"]);
            foreach (ProcessBase m in processModules)
            {
                try
                {
                    m.Execute(MenuTree, new Hashtable());
                }
                catch (Exception e)
                {
                    ErrorList.Current.Add(new EXError(m.GetType().Name, "Execute", e.Message));
                }
            }
            Fill(menu.Items, MenuTree);
            UpdateTitle();
        }

        private void Fill(ToolStripItemCollection items, TreeNode2 node)
        {
            foreach (MenuEntry e in node.Items)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(e.Name);
                if (e is TreeNode2 sub)
                    Fill(item.DropDownItems, sub);
                else
                    item.Click += delegate { Process open = ((ObjectMenuItem)e).Request.CreateProcess(); Process.ExecuteInProxy(DB.Controller.GetLexem(open), open); };
                items.Add(item);
            }
        }

        /// <summary>The session's client module ("MODULE.Name" of a registered process module), which the records' rules check on both sides.</summary>
        public void WorkIn(string clientModule)
        {
            int dot = clientModule.LastIndexOf('.');
            Type type = dot < 0 ? null : ClientDefinitionsManager.Get(new TypeRef(clientModule.Substring(0, dot), clientModule.Substring(dot + 1)));
            if (type == null || !typeof(ProcessBase).IsAssignableFrom(type))
                throw new ArgumentException("Клиентский модуль не зарегистрирован: " + clientModule);
            ClientContext.Current.Session.ClientModule = SessionContext.Current.ClientModule = clientModule;
        }

        protected virtual void UpdateTitle()
        {
            Text = AppInfo.Title;
            ClientSession session = ClientContext.Current.Session;
            status.Items[0].Text = session.FullName + " | " + session.Organization.Name
                + string.Concat(ErrorList.Current.Where(e => e.Message != "").Select(e => " | " + e.Item + ": " + e.Message));
        }

        protected virtual void RegisterModules()
        {
        }

        /// <summary>Runs the client in a context the user chooses.</summary>
        protected virtual void RunWithContext()
        {
        }

        /// <summary>Registers the form that shows the records of the entity (a DataName).</summary>
        protected void RegisterForm<T>(string module, string formName, string entityCode) where T : VCLibDataForm
        {
            ClientDefinitionsManager.RegisterEntities(module);
            forms.Add(new FormRegistration(module, entityCode, typeof(T)));
        }

        public object Execute(Process process)
        {
            if (process.ProcessDefinitionName == "COMMAND_OPEN_LIST")
                return OpenList(process.Value as CommandRequest ?? NewRequest((string)process.Value));
            ProcessOutput output = new ProcessOutput();
            if (process.Value is IClientEntity entity)
                output.SetResult(process, OpenForm((VCLibDataForm)entity, entity.CommandDescriptor));
            else
            {
                ModuleDescriptor record = (ModuleDescriptor)process.Value;
                FormRegistration r = forms.FirstOrDefault(f => string.Equals(f.EntityName, record.EntityName, StringComparison.OrdinalIgnoreCase));
                if (r != null)
                    output.SetResult(process, OpenForm((VCLibDataForm)Activator.CreateInstance(r.FormType), record));
                foreach (ProcessBase m in processModules.Where(m => m.GetCommands().Any(c => c.Command == process.ProcessDefinitionName && c.EntityName == record.EntityName)))
                    m.HandleProcessOutput(process, output);
            }
            return output.Value;
        }

        private static CommandRequest NewRequest(string entityName)
        {
            CommandRequest request = new CommandRequest { Caption = entityName };
            ((IEntityBinding)request).EntityName = entityName;
            return request;
        }

        public EntityListForm OpenList(CommandRequest request)
        {
            EntityListForm list = new EntityListForm { Request = request };
            Show(list, request.Caption);
            list.RefreshList();
            return list;
        }

        /// <summary>Shows the record in the form (a new record of the entity when the descriptor has no key).</summary>
        public FormHost OpenForm(VCLibDataForm form, ModuleDescriptor record)
        {
            DataRecord entity = record.Key == null ? FormHost.NewRecord(record.EntityName) : record.Record?.IsNew == true ? record.Record : CommandEntity.Load(record.EntityName, record.Key);
            FormHost host = new FormHost(form, entity);
            Show(host, host.Caption);
            return host;
        }

        internal void Show(Control control, string caption)
        {
            TabPage page = new TabPage(caption);
            control.Dock = DockStyle.Fill;
            page.Controls.Add(control);
            Tabs.TabPages.Add(page);
            Tabs.SelectedTab = page;
            control.CreateControl();
        }

        /// <summary>Closes the tab that shows the control; the focus leaves the tab and the next tab (else the previous) is shown first.</summary>
        internal static void CloseTab(Control control)
        {
            TabPage page = control.Parent as TabPage;
            TabControl tabs = page?.Parent as TabControl;
            if (tabs != null)
            {
                tabs.Focus();
                int index = tabs.TabPages.IndexOf(page);
                if (tabs.TabPages.Count > 1)
                    tabs.SelectedIndex = index + 1 < tabs.TabPages.Count ? index + 1 : index - 1;
                tabs.TabPages.Remove(page);
            }
            control.Parent?.Dispose();
        }

        /// <summary>Reads the open lists of the entity again: a hidden one when its tab is shown.</summary>
        internal void RefreshLists(string entityName)
        {
            foreach (EntityListForm list in Tabs.TabPages.Cast<TabPage>().SelectMany(p => p.Controls.OfType<EntityListForm>()))
                if (string.Equals(((IEntityBinding)list.Request).EntityName, entityName, StringComparison.OrdinalIgnoreCase))
                {
                    list.Stale = true;
                    if (list.Visible)
                        list.RefreshList();
                }
        }
    }

    /// <summary>A form registered for an entity: the module, the entity's DataName and the form's class.</summary>
    public class FormRegistration
    {
        public FormRegistration(string module, string entityName, Type formType)
        {
            Module = module;
            EntityName = entityName;
            FormType = formType;
        }

        public string Module { get; }
        public string EntityName { get; }
        public Type FormType { get; }
    }

    /// <summary>A record's form in a tab of the main window, with the commands to save, delete and close it.</summary>
    public class FormHost : UserControl
    {
        private readonly ToolStripLabel message = new ToolStripLabel();
        private readonly ToolStrip tools = new ToolStrip();

        public FormHost(VCLibDataForm form, DataRecord entity)
        {
            Form = form;
            form.Entity = entity;
            form.Dock = DockStyle.Fill;
            tools.Items.Add("Сохранить", null, delegate { Save(); });
            tools.Items.Add("Удалить", null, delegate { Delete(); });
            tools.Items.Add("Закрыть", null, delegate { Close(); });
            tools.Items.Add(message);
            Controls.Add(form);
            Controls.Add(tools);
            AddButtons();
        }

        public ToolStrip Tools => tools;

        /// <summary>The buttons of the client modules for a stored record; after one ran, the record is read again.</summary>
        private void AddButtons()
        {
            ProcessCommand.AddButtons(tools, Form.Entity.IsNew ? null : (ModuleDescriptor)Form.Entity, Form.Entity.DataName, OperationMode.Update, () => new ModuleDescriptor[] { Form.Entity }, errors =>
            {
                Form.Entity = CommandEntity.Load(Form.Entity.DataName, Form.Entity.Key);
                AddButtons();
                BaseForm.MainForm?.RefreshLists(Form.Entity.DataName);
                Show(errors.Count > 0 ? errors : new List<string> { "Выполнено" });
            });
        }

        public VCLibDataForm Form { get; }
        public string Caption => CaptionOf(Form);
        /// <summary>The last errors or message shown.</summary>
        public string Message => message.Text;

        /// <summary>The caption of a record's form: its tab text, else the entity and the record.</summary>
        internal static string CaptionOf(VCLibDataForm form) => form.TabText ?? form.Entity.DataName + (form.Entity.IsNew ? " (новая запись)" : " " + form.Entity.DisplayValue);

        /// <summary>A new record of the entity, with the server's defaults (process WebInitObjectProcess).</summary>
        public static DataRecord NewRecord(string entityName)
        {
            Process init = new Process("WebInitObjectProcess");
            init.AddParameter("DataName", entityName);
            return ServerChannel.Current.Read(init)[0];
        }

        /// <summary>Checks the record (the form's checks, then the server's) and saves it; the errors go to the form's controls.</summary>
        public bool Save()
        {
            LinkResult check = Form.CheckData();
            if (check.ErrorCount > 0)
                return Show(check.Errors.Select(e => e.FieldName + ": " + e.Message));
            Process save = new Process("Save", Form.Entity);
            save.AddParameter("FormName", Form.Name);
            ProcessOutput output = ServerChannel.Current.Run(save);
            DataRecord saved = output.Entities.FirstOrDefault();
            if (output.HasErrors)
            {
                if (saved != null)
                    foreach (FieldValue f in saved.Fields.Where(f => f.Error != null))
                        Form.Entity[f.Name].Error = f.Error;
                Form.RefreshControls();
                return Show(output.Errors);
            }
            Form.Entity = saved;
            AddButtons();
            Parent.Text = Caption;
            BaseForm.MainForm?.RefreshLists(saved.DataName);
            Show(new[] { "Сохранено" });
            return true;
        }

        /// <summary>Deletes the stored record on the server and closes the form.</summary>
        public void Delete()
        {
            if (!Form.Entity.IsNew)
            {
                try
                {
                    ServerChannel.Current.Execute(new Process("Delete", Form.Entity));
                }
                catch (InvalidOperationException e)
                {
                    Show(new[] { e.Message });
                    return;
                }
            }
            string entityName = Form.Entity.DataName;
            Close();
            BaseForm.MainForm?.RefreshLists(entityName);
        }

        public void Close()
        {
            BaseForm.CloseTab(this);
        }

        private bool Show(IEnumerable<string> lines)
        {
            message.Text = string.Join("; ", lines);
            return false;
        }
    }

    /// <summary>The list of an entity's records (the request's entity, filters and caption): opens them and creates new ones.</summary>
    public class EntityListForm : UserControl
    {
        private readonly ToolStripLabel message = new ToolStripLabel();

        public EntityListForm()
        {
            Tools = new ToolStrip();
            Tools.Items.Add("Создать", null, delegate { Create(); });
            Tools.Items.Add("Открыть", null, delegate { if (Selected != null) Open(Selected); });
            Tools.Items.Add("Обновить", null, delegate { RefreshList(); });
            Tools.Items.Add("Закрыть", null, delegate { BaseForm.CloseTab(this); });
            Tools.Items.Add(message);
            Items = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, MultiSelect = true, HideSelection = false };
            Items.DoubleClick += delegate { if (Selected != null) Open(Selected); };
            Items.SelectedIndexChanged += delegate { AddButtons(); };
            VisibleChanged += ListShown;
            Controls.Add(Items);
            Controls.Add(Tools);
        }

        public CommandRequest Request { get; set; }
        public ListView Items { get; }
        public ToolStrip Tools { get; }
        public DataRecord Selected => Items.SelectedItems.Count == 0 ? null : (DataRecord)Items.SelectedItems[0].Tag;
        public List<ModuleDescriptor> Chosen => Items.SelectedItems.Cast<ListViewItem>().Select(i => (ModuleDescriptor)(DataRecord)i.Tag).ToList();
        /// <summary>The last errors or message shown.</summary>
        public string Message => message.Text;

        /// <summary>The buttons of the client modules for the chosen records; after one ran, the list is read again.</summary>
        private void AddButtons()
        {
            ProcessCommand.AddButtons(Tools, Selected, EntityName, OperationMode.Select, () => Chosen, errors =>
            {
                RefreshList();
                message.Text = errors.Count > 0 ? string.Join("; ", errors) : "Выполнено";
            });
        }
        private string EntityName => ((IEntityBinding)Request).EntityName;

        /// <summary>The records changed while the list was hidden: it reads them when it is shown.</summary>
        internal bool Stale { get; set; }

        private void ListShown(object sender, EventArgs e)
        {
            if (Visible && Stale)
                RefreshList();
        }

        /// <summary>Reads the records again (those the request's filters select) and shows one row each.</summary>
        public void RefreshList()
        {
            Stale = false;
            List<FieldDefinition> columns = ObjectDefinition.Get(EntityName)?.Fields.Where(f => !f.IsCollection && f.FieldType != typeof(IdField)).ToList() ?? new List<FieldDefinition>();
            IExpression added = ExpressionParser.Parse(((IEntityBinding)Request).AddObjectFilter) as IExpression;
            CommandEntity command = new CommandEntity(EntityName) { Condition = Request.Filter };
            Items.BeginUpdate();
            Items.Items.Clear();
            Items.Columns.Clear();
            foreach (FieldDefinition f in columns)
                Items.Columns.Add(f.Name, 140);
            foreach (DataRecord r in command.GetEntities().Where(r => added?.IsTrue(r) != false))
                Items.Items.Add(new ListViewItem(columns.Select(f => Text(r[f.Name].Value)).ToArray()) { Tag = r });
            Items.EndUpdate();
        }

        private static string Text(object value) => value is DateTime d ? d.ToString("d") : value is DataRecord r ? r.DisplayValue : Convert.ToString(value);

        /// <summary>Opens the record in its form (command COMMAND_OPEN_FORM).</summary>
        public object Open(ModuleDescriptor record)
        {
            Process open = new Process("COMMAND_OPEN_FORM", record);
            return Process.ExecuteInProxy(DB.Controller.GetLexem(open), open);
        }

        /// <summary>Opens a new record in its form, with the values of the request's create condition.</summary>
        public FormHost Create()
        {
            FormHost host = Open(new ModuleDescriptor(EntityName, null)) as FormHost;
            if (host != null)
                (Request.CreateCondition as ConditionExpression)?.Apply(host.Form.Entity);
            return host;
        }
    }

    /// <summary>Shows the context the client runs in: the user and the organisation of the session.</summary>
    public class ContextSelectForm : Form
    {
        public ContextSelectForm()
        {
            ClientSession session = ClientContext.Current.Session;
            Text = AppInfo.Title;
            Size = new Size(420, 160);
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = session.FullName + Environment.NewLine + session.Organization.Name });
            Button ok = new Button { Text = "OK", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
            Controls.Add(ok);
            AcceptButton = ok;
        }
    }
}

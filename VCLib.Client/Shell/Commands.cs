using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using VCLib.Common;
using VCLib.Entities;

namespace VCLib.Client
{
    /// <summary>A process a client module takes part in: its name, and the entity it is for (null: any).</summary>
    public class ProcessDescriptor
    {
        public ProcessDescriptor(string name, string entityName)
        {
            Name = name;
            EntityName = entityName;
        }

        public string Name { get; }
        public string EntityName { get; }
    }

    /// <summary>How the records a toolbar is for are shown: chosen in a list, or one edited in its form.</summary>
    public enum OperationMode
    {
        Select,
        Update
    }

    /// <summary>The group of a toolbar button (Dependence: the commands that depend on the record's neighbours).</summary>
    public enum ButtonGroup
    {
        Default,
        Dependence
    }

    /// <summary>A client module that adds buttons to the toolbars of the lists and forms (the record, its DataName, the mode).</summary>
    public interface IButtonProvider
    {
        void AddButtons(TreeNode2 node, ModuleDescriptor module, string key, OperationMode mode);
    }

    /// <summary>A toolbar button: runs its process for the records the toolbar is for.</summary>
    public class ProcessCommand : MenuEntry
    {
        public ProcessCommand(string caption, string processName)
        {
            Caption = caption;
            ProcessName = processName;
        }

        public string Caption { get; }
        public string ProcessName { get; }
        public string ImageAssembly { get; set; }
        public string ImageResource { get; set; }
        public ButtonGroup Group { get; set; }
        public override string Name => Caption;

        /// <summary>The button's picture: the icon resource of its assembly, if there is one.</summary>
        public Image Image
        {
            get
            {
                // Read on every get: it loads the assembly again and makes a new bitmap. No
                // assembly name, or a missing resource, gives no picture.
                Stream s = ImageAssembly == null ? null : Assembly.Load(ImageAssembly).GetManifestResourceStream(ImageResource);
                return s == null ? null : new Icon(s).ToBitmap();
            }
        }

        /// <summary>
        /// Runs the process for the records, gives the server's errors: the modules declaring it prepare it (HandleExport; on if
        /// one marks it processed) and take its result (HandleExportResult, a file's bytes) for all; else it runs per record.
        /// </summary>
        public List<string> Run(IList<ModuleDescriptor> records)
        {
            // A module takes part if it declares the process for any entity, or for the entity of
            // every record. With mixed entities, only entity-free declarations match. With no
            // records, any declaration matches.
            List<ProcessBase> modules = BaseForm.MainForm.ProcessModules.Where(m => m.GetProcessDescriptors()
                .Any(d => d.Name == ProcessName && (d.EntityName == null || records.All(r => r.EntityName == d.EntityName)))).ToList();
            List<string> errors = new List<string>();
            if (modules.Count == 0)
            {
                // Without such modules, each record is sent on its own, loaded first if it has no
                // record, and all errors are collected. No records means no server call.
                foreach (ModuleDescriptor r in records)
                    errors.AddRange(ServerChannel.Current.Run(new Process(ProcessName, r.Record ?? CommandEntity.Load(r.EntityName, r.Key))).Errors);
                return errors;
            }
            // The process's value is a new list of the records; Parent holds the list as given.
            Process process = new Process(ProcessName, records.ToList()) { Parent = new Process(ProcessName, records) };
            ProcessOutput output = new ProcessOutput();
            foreach (ProcessBase m in modules)
                m.HandleExport(process, output);
            // If no module marks the process processed, nothing goes to the server and the result
            // is no errors.
            if (!process.IsProcessed)
                return errors;
            // The server's output replaces the local one, so whatever HandleExport wrote to it is
            // dropped.
            output = ServerChannel.Current.Run(process);
            // Text is taken as Base64 of the file's bytes; text that is not Base64 throws.
            if (output.Value is string text)
                output.Value = Convert.FromBase64String(text);
            foreach (ProcessBase m in modules)
                m.HandleExportResult(process, output);
            errors.AddRange(output.Errors);
            return errors;
        }

        /// <summary>Replaces the toolbar's module buttons for the record; a click runs the button's process for the records, then done.</summary>
        internal static void AddButtons(ToolStrip tools, ModuleDescriptor module, string entityName, OperationMode mode, Func<IList<ModuleDescriptor>> records, Action<List<string>> done)
        {
            // Only buttons tagged with a ProcessCommand are removed, so calling again replaces
            // them and leaves other items.
            foreach (ToolStripItem old in tools.Items.OfType<ToolStripItem>().Where(i => i.Tag is ProcessCommand).ToList())
                tools.Items.Remove(old);
            // Even with no module, the old process buttons are gone.
            if (module == null || BaseForm.MainForm == null)
                return;
            TreeNode2 node = new TreeNode2("");
            foreach (IButtonProvider p in BaseForm.MainForm.ProcessModules.OfType<IButtonProvider>())
                p.AddButtons(node, module, entityName, mode);
            // New buttons go before the toolbar's last item, which stays last. With 5 items they
            // start at index 4. An empty toolbar makes this -1, and the insert throws.
            int at = tools.Items.Count - 1;
            // Default buttons come before Dependence ones. Within a group the providers' order is
            // kept.
            foreach (ProcessCommand c in node.Items.OfType<ProcessCommand>().OrderBy(c => c.Group))
                tools.Items.Insert(at++, new ToolStripButton(c.Caption, c.Image, delegate { done(c.Run(records())); }) { Tag = c });
        }
    }

    /// <summary>The records a process is for (its value).</summary>
    public static class ProcessItems
    {
        public delegate bool ItemFilter<T>(T item);

        /// <summary>The process's records of type T that the filter (if any) takes.</summary>
        public static IEnumerable<T> Select<T>(Process process, ItemFilter<T> filter)
        {
            // A string counts as one value, not a list of characters. A single value not of type T
            // gives no items.
            IEnumerable<T> items = process.Value is IEnumerable list && !(process.Value is string) ? list.OfType<T>() : new[] { process.Value }.OfType<T>();
            return filter == null ? items : items.Where(i => filter(i));
        }
    }

    /// <summary>What the lists show of an entity.</summary>
    public class EntityMetadata
    {
        private EntityMetadata(string entityName)
        {
            EntityName = entityName;
        }

        public string EntityName { get; }
        public string ListCaption => EntityName;

        /// <summary>
        /// A new instance on every call.
        /// </summary>
        public static EntityMetadata Get(string entityName) => new EntityMetadata(entityName);
    }

    /// <summary>Who a form is shown for (the window it belongs to).</summary>
    public interface IFormOwner
    {
    }

    /// <summary>A list form of its own for an entity (registered in <see cref="CommandUIHandlerBase.ListForms"/>).</summary>
    public class ListFormBase : EntityListForm
    {
        public ListFormBase(string entityName, bool forceModal)
        {
            Request = new CommandRequest { Caption = entityName, IsModal = forceModal };
            ((IEntityBinding)Request).EntityName = entityName;
        }
    }

    /// <summary>A module's handler of COMMAND_OPEN_LIST and COMMAND_OPEN_FORM; what it leaves goes to the main window's (base).</summary>
    public abstract class CommandUIHandlerBase : IProcessExecutor
    {
        /// <summary>The list forms of their own of the entities (DataName -> form type).</summary>
        public static Hashtable ListForms { get; } = new Hashtable();

        public virtual void Execute(Process process, ProcessOutput output)
        {
            // The base passes the command to the main window and takes its result.
            output.SetResult(process, BaseForm.MainForm.Execute(process));
        }

        object IProcessExecutor.Execute(Process process)
        {
            // Only the output's value is returned; anything else the handler puts in the output is
            // dropped.
            ProcessOutput output = new ProcessOutput();
            Execute(process, output);
            return output.Value;
        }
    }

    /// <summary>Shows the forms of the commands: in a tab of the main window, or (modal) in a dialog.</summary>
    public class FormManager
    {
        /// <summary>Shows the form; a list is read. Gives the form, or for a modal list the record chosen in it.</summary>
        public object ShowForm(Control form, IFormOwner owner, bool modal, IEnumerable<VCLib.Context.ProcessParameter> parameters, ProcessOutput output)
        {
            EntityListForm list = form as EntityListForm;
            string caption = list?.Request.Caption ?? form.Text;
            if (!modal)
            {
                BaseForm.MainForm.Show(form, caption);
                // Non-modal: the form goes to a tab of the main window and the list is read after
                // it is shown.
                list?.RefreshList();
                return form;
            }
            using (Form dialog = new Form { Text = caption, Size = new Size(800, 500) })
            {
                form.Dock = DockStyle.Fill;
                dialog.Controls.Add(form);
                list?.RefreshList();
                dialog.ShowDialog(owner as IWin32Window);
                // The dialog's disposal also disposes its controls. A non-list form is taken off
                // first so the returned form survives. A list goes with the dialog, and only its
                // chosen record is returned.
                if (list == null)
                    dialog.Controls.Remove(form);
                return list != null ? (object)list.Selected : form;
            }
        }
    }
}

namespace VCLib.Context
{
    /// <summary>A parameter a form is shown with.</summary>
    public class ProcessParameter
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}

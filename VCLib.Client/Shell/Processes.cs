using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

namespace VCLib.Client
{
    /// <summary>A client process module (a definition of its module): its menu entries and the entity commands it handles.</summary>
    public abstract class ProcessBase
    {
        /// <summary>Adds the module's entries to the menu.</summary>
        public virtual void Execute(TreeNode2 menu, Hashtable status) { }

        /// <summary>The commands the module handles, each for an entity.</summary>
        public virtual List<EntityMenuItem> GetCommands() => new List<EntityMenuItem>();

        /// <summary>Called when a command the module handles has run.</summary>
        public virtual void HandleProcessOutput(Process process, ProcessOutput output) { }

        /// <summary>The processes the module prepares and takes the result of (toolbar commands, see <see cref="ProcessCommand.Run"/>).</summary>
        public virtual List<ProcessDescriptor> GetProcessDescriptors() => new List<ProcessDescriptor>();

        /// <summary>Prepares a declared process before it goes to the server (marks it processed to let it go).</summary>
        public virtual void HandleExport(Process process, ProcessOutput output) { }

        /// <summary>Takes the result of a declared process from the server.</summary>
        public virtual void HandleExportResult(Process process, ProcessOutput output) { }
    }

    /// <summary>The object a command is about: a record of an entity (no key: a new record).</summary>
    public class ModuleDescriptor
    {
        public static readonly FieldKey NameField = new FieldKey("Name");
        public static readonly FieldKey ParentField = new FieldKey("Parent");
        /// <summary>The column objects are shown with.</summary>
        public static readonly FieldKey ColumnType = NameField;

        public ModuleDescriptor(string entityName, object key)
        {
            EntityName = entityName;
            Key = key;
        }

        public string EntityName { get; }
        public object Key { get; }
        /// <summary>The record, when the descriptor was made from one.</summary>
        public DataRecord Record { get; private set; }

        /// <summary>The value at the path of the record.</summary>
        public object GetValue(CollectionBinding path) => path.GetValue(Record ?? CommandEntity.Load(EntityName, Key));

        public static implicit operator ModuleDescriptor(DataRecord record) => record == null ? null : new ModuleDescriptor(record.DataName, record.Key) { Record = record };

        public override string ToString() => Record?.DisplayValue ?? Convert.ToString(Key);
    }

    /// <summary>A client object that shows an entity's record: the record of its command, and the context it was opened in.</summary>
    public interface IClientEntity
    {
        ModuleDescriptor CommandDescriptor { get; set; }
        string Context { get; set; }
    }

    public static class ClientHelper
    {
        /// <summary>The caption of a menu entry at the path: its last name.</summary>
        public static string GetMenuCaption(string path) => path.Substring(path.LastIndexOf('/') + 1);

        /// <summary>The object the command is about.</summary>
        public static object ClientCommands(Process process) => process.Value;

        public static void SetParameter(IClientEntity entity, string context) => entity.Context = context;
    }

    public static class SystemHelper
    {
        public static bool IsNull(object value) => value == null || value is DBNull;
        public static string NVL(object value) => IsNull(value) ? "" : Convert.ToString(value);
        public static Guid ToGuid(object value) => value is Guid g ? g : Guid.Parse(Convert.ToString(value));
        public static bool IsEqual(string a, string b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>An error noted while the client builds its views (the item, where, the message).</summary>
    public class EXError
    {
        public EXError(string item, string source, string message)
        {
            Item = item;
            Source = source;
            Message = message;
        }

        public string Item { get; }
        public string Source { get; }
        public string Message { get; }
    }

    /// <summary>The errors noted in the running client.</summary>
    public class ErrorList : List<EXError>
    {
        public static ErrorList Current { get; } = new ErrorList();
    }

    public static class ErrorHandler
    {
        /// <summary>Shows an error to the user (source: where it happened).</summary>
        public static void Show(string message, string source)
        {
            ErrorList.Current.Add(new EXError(null, source, message));
            MessageBox.Show(message, AppInfo.Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}

using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using VCLib.Client;
using VCLib.Common;
using VCLib.Entities;
using VCLib.Expressions;

// Holders of the client process modules (XmlExport, ActivityMove) and the WebAlias lexem: each stands for the call it is named after.
namespace App.Shared
{
    public static partial class SingletonHolder0014 { public static void SetCanContinue(Process process, bool value) => process.IsProcessed = value; }
    public static partial class SingletonHolder012 { public static object GetParameter(Process process, string name) => process[name]; }
    public static partial class SingletonHolder0152 { public static void AddButton(TreeNode2 node, ProcessCommand command, string imageAssembly, string imageResource, ButtonGroup group) => node.AddButton(command, imageAssembly, imageResource, group); }
    public static partial class SingletonHolder0162 { public static string GetName(Process process) => process.ProcessDefinitionName; }
    public static partial class SingletonHolder033 { public static DialogResult ShowDialog(SaveFileDialog dialog) => dialog.ShowDialog(); }
    public static partial class SingletonHolder0352 { public static ProcessCommand CreateCommand(string caption, string processName) => new ProcessCommand(caption, processName); }
    public static partial class SingletonHolder0463 { public static DataRecord CreateExportItem(ModuleDescriptor module) => module.Record ?? CommandEntity.Load(module.EntityName, module.Key); }
    public static partial class SingletonHolder0472 { public static bool AreEqual(string a, string b) => string.Equals(a, b); }
    public static partial class SingletonHolder072 { public static object GetRelated(DataRecord record, FieldKey key) => record.GetProperty(key); }
    public static partial class SingletonHolder0722 { public static bool IsNullOrEmpty(string value) => string.IsNullOrEmpty(value); }
    public static partial class SingletonHolder0743
    {
        public static string GetFileName(SaveFileDialog dialog) => dialog.FileName;
        public static string GetDefaultExt(SaveFileDialog dialog) => dialog.DefaultExt;
    }
    public static partial class SingletonHolder0933 { public static Process GetParentProcess(Process process) => process.Parent; }
    public static partial class SingletonHolder094 { public static void WriteAllBytes(string path, byte[] data) => File.WriteAllBytes(path, data); }
    public static partial class SingletonHolder1042 { public static string GetExtension(string path) => Path.GetExtension(path); }
    public static partial class SingletonHolder113 { public static void AddButton(TreeNode2 node, ProcessCommand command, string imageAssembly, string imageResource) => node.AddButton(command, imageAssembly, imageResource); }
    public static partial class SingletonHolder1362 { public static void SetFlag(SaveFileDialog dialog, bool value) => dialog.CheckPathExists = value; }
    public static partial class SingletonHolder1394 { public static string Format(string format, object arg) => string.Format(format, arg); }
    public static partial class SingletonHolder1564 { public static object GetResult(ProcessOutput output, Process process) => output.Value; }
    public static partial class SingletonHolder1592
    {
        public static void SetParameter(Process process, string name, object value) => process[name] = value;
        public static void AddParameter(Process process, string name, object value) => process.AddParameter(name, value);
    }
    public static partial class SingletonHolder163
    {
        public static void SetFileName(SaveFileDialog dialog, string value) => dialog.FileName = value;
        public static void SetDefaultExt(SaveFileDialog dialog, string value) => dialog.DefaultExt = value;
        public static void SetFilter(SaveFileDialog dialog, string value) => dialog.Filter = value;
    }
    public static partial class SingletonHolder1674 { public static void SetExportItems(Process process, List<DataRecord> items) => process.Value = items; }

    // the WebAlias lexem
    public static partial class SingletonHolder0043 { public static void WriteEndElement(XmlWriter writer) => writer.WriteEndElement(); }
    public static partial class SingletonHolder0062 { public static object GetValue(DataRecord record) => record["Name"].Value; }
    public static partial class SingletonHolder0102 { public static object Unwrap(object value) => FunctionLexem.Unwrap(value); }
    public static partial class SingletonHolder0154 { public static XmlWriter GetWriter(LexemVisitor visitor) => visitor.Writer; }
    public static partial class SingletonHolder0173 { public static ProcessOutput ExecuteProcess(Process process) => ServerChannel.Current.Run(process); }
    public static partial class SingletonHolder018 { public static void AddListParameter(Process process, string name, object value) => process.AddParameter(name, value is IEnumerable list && !(value is string) ? list.Cast<object>().ToList() : new List<object> { value }); }
    public static partial class SingletonHolder0334 { public static DataRecord FindRecord(int id) => FunctionLexem.FindEntity(id); }
    public static partial class SingletonHolder0554 { public static object GetRecordValue(EntityCollection record) => record.Name.Value; }
    public static partial class SingletonHolder059 { public static LexemList ReadSerialized(SerializationInfo info, StreamingContext context) => (LexemList)info.GetValue("Parameters", typeof(LexemList)); }
    public static partial class SingletonHolder0934 { public static void WriteStartElement(XmlWriter writer, string prefix, string localName, string ns) => writer.WriteStartElement(prefix, localName, ns); }
    public static partial class SingletonHolder102 { public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle); }
    public static partial class SingletonHolder1073
    {
        public static object GetFirstParameter(FunctionLexem lexem) => lexem.Parameters[0];
        public static object GetSecondParameter(FunctionLexem lexem) => lexem.Parameters[1];
    }
    public static partial class SingletonHolder1153 { public static LexemList GetParameters(FunctionLexem lexem) => lexem.Parameters; }
    public static partial class SingletonHolder1313 { public static object ToValue(object value) => FunctionLexem.ToValue(value); }
    public static partial class SingletonHolder1474 { public static object GetItem(LexemList list, int index) => list[index]; }
    public static partial class SingletonHolder1584 { public static object EvaluateParameter(object parameter, object context, Hashtable parameters) => FunctionLexem.EvaluateParameter(parameter, context, parameters); }
    public static partial class SingletonHolder1714 { public static void RegisterFunction(string name, Type type) => LexemRegistry.Register(name, type); }
    public static partial class SingletonHolder174 { public static int GetCount(LexemList list) => list.Count; }
}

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
    public static partial class SingletonHolder012 { public static object GetParameter(Process process, string name) => process[name]; }
    public static partial class SingletonHolder0152 { public static void AddButton(TreeNode2 node, ProcessCommand command, string imageAssembly, string imageResource, ButtonGroup group) => node.AddButton(command, imageAssembly, imageResource, group); }
    public static partial class SingletonHolder0162 { public static string GetName(Process process) => process.ProcessDefinitionName; }
    public static partial class SingletonHolder0352 { public static ProcessCommand CreateCommand(string caption, string processName) => new ProcessCommand(caption, processName); }
    public static partial class SingletonHolder0472 { public static bool AreEqual(string a, string b) => string.Equals(a, b); }
    public static partial class SingletonHolder113 { public static void AddButton(TreeNode2 node, ProcessCommand command, string imageAssembly, string imageResource) => node.AddButton(command, imageAssembly, imageResource); }
    public static partial class SingletonHolder1362 { public static void SetFlag(SaveFileDialog dialog, bool value) => dialog.CheckPathExists = value; }
    public static partial class SingletonHolder1394 { public static string Format(string format, object arg) => string.Format(format, arg); }
    public static partial class SingletonHolder1592
    {
        public static void SetParameter(Process process, string name, object value) => process[name] = value;
    }

    // the WebAlias lexem
    public static partial class SingletonHolder0062 { public static object GetValue(DataRecord record) => record["Name"].Value; }
    public static partial class SingletonHolder0102 { public static object Unwrap(object value) => FunctionLexem.Unwrap(value); }
    public static partial class SingletonHolder018 { public static void AddListParameter(Process process, string name, object value) => process.AddParameter(name, value is IEnumerable list && !(value is string) ? list.Cast<object>().ToList() : new List<object> { value }); }
    public static partial class SingletonHolder059 { public static LexemList ReadSerialized(SerializationInfo info, StreamingContext context) => (LexemList)info.GetValue("Parameters", typeof(LexemList)); }
    public static partial class SingletonHolder102 { public static Type GetTypeFromHandle(RuntimeTypeHandle handle) => Type.GetTypeFromHandle(handle); }
    public static partial class SingletonHolder1153 { public static LexemList GetParameters(FunctionLexem lexem) => lexem.Parameters; }
    public static partial class SingletonHolder1313 { public static object ToValue(object value) => FunctionLexem.ToValue(value); }
    public static partial class SingletonHolder1474 { public static object GetItem(LexemList list, int index) => list[index]; }
}

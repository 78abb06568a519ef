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
    public static partial class SingletonHolder0352 { public static ProcessCommand CreateCommand(string caption, string processName) => new ProcessCommand(caption, processName); }

    // the WebAlias lexem
    public static partial class SingletonHolder018 { public static void AddListParameter(Process process, string name, object value) => process.AddParameter(name, value is IEnumerable list && !(value is string) ? list.Cast<object>().ToList() : new List<object> { value }); }
    public static partial class SingletonHolder059 { public static LexemList ReadSerialized(SerializationInfo info, StreamingContext context) => (LexemList)info.GetValue("Parameters", typeof(LexemList)); }
}

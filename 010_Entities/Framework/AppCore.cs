using System;
using ChatUsers;
using VCLib.Common;
using VCLib.Entities;

namespace App.Core
{
    // The chat files' static holder calls: each stands for the instance call it forwards to.

    public static class HolderC
    {
        public static IProcessExecutor GetExecutor(Process process) => DB.Controller.GetLexem(process);
    }

    public static class HolderD
    {
        public static object Execute(IProcessExecutor executor, Process process) => Process.ExecuteInProxy(executor, process);
    }

    public static class HolderE
    {
        public static bool IsOnline(ChatUser user) => user.IsOnline;
    }

    public static class HolderH
    {
        public static string GetDataName(DataRecord entity) => entity.DataName;
    }

    public static class HolderI
    {
        public static FieldCollection GetFields(DataRecord entity) => entity.Fields;
        public static FieldCollection GetDescriptor(DataRecord entity) => entity.Fields;
    }

    public static class HolderJ
    {
        public static FieldValue GetField(FieldCollection fields, string name) => fields[name];
        public static FieldValue GetAssociation(FieldCollection fields, string name) => fields[name];
    }

    public static class HolderL
    {
        public static void SetValue(FieldValue field, object value) => field.Value = value;
        public static void SetSingle(FieldValue field, object value) => field.Value = value;
    }

    public static class ObjectConverter
    {
        public static object ConvertValue(FieldValue field) => field.Value;
        public static object GetSingle(FieldValue field) => field.Value;
    }

    public static class DataAccessor
    {
        public static string GetText(ChatUser user) => user.Name;
    }
}

namespace VCLib.Expressions
{
    /// <summary>What the program runs on, and the server calls a client waits for (App.Time.ServerClock).</summary>
    public static class PlatformHelper
    {
        /// <summary>The program runs in a browser: never (the clients are the WinForms program and the server).</summary>
        public static bool IsPrimitiveBrowser => false;

        /// <summary>The program is a mobile application: never.</summary>
        public static bool IsMobileAPP => false;

        /// <summary>The program runs on .NET (the server), not on .NET Framework or Mono (the client).</summary>
        public static bool IsDotNetCore() => typeof(object).Assembly.GetName().Name == "System.Private.CoreLib";

        /// <summary>A server configuration value ("GetDateTime": the server's time), asked and waited for.</summary>
        public static object SyncCall(string key) => ServerConfiguration.ServerConfigurationReader.ReadConfiguration(key);
    }
}

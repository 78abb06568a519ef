using System;
using ModuleHosting;
using VCLib.Entities;

namespace ZENDEVIA.Server
{
    /// <summary>Whether the server runs (its modules are started).</summary>
    public enum ServerState { Stopped, Started }
}

namespace ORG.Server
{
    /// <summary>The running server.</summary>
    public static class Current
    {
        /// <summary>Writes a message of the server's protocol (its log) under its code.</summary>
        public static void SaveDefaultMessageProtocol(string message, string code) => VCLib.Log.Error("{0} [{1}]", message, code);

        public static ZENDEVIA.Server.ServerState State => ModuleStarter.CurrentStarter?.Invoke()?.IsStarted == true ? ZENDEVIA.Server.ServerState.Started : ZENDEVIA.Server.ServerState.Stopped;
    }
}

namespace ZENDEVIA.Server.Tools
{
    /// <summary>What the current thread is doing for the server.</summary>
    public static class ThreadInfo
    {
        [ThreadStatic]
        private static bool msgServiceThread;

        /// <summary>The thread serves a request of the message service.</summary>
        public static bool IsMsgServiceThread
        {
            get => msgServiceThread;
            set => msgServiceThread = value;
        }
    }
}

namespace ZENDEVIA.Server.Serializers
{
    /// <summary>A free record of named values (no entity of the model), e.g. the error a service answers with.</summary>
    [Serializable]
    public class DataObject : BusinessObjectBase
    {
        public DataObject(string dataName) : base(dataName) { }

        public void SetValue(string name, object value) => this[name].Value = value;
    }

    public static class Serializer
    {
        /// <summary>The record in its wire form (its DataName and values).</summary>
        public static string GetObjectAsString(DataRecord record) => Newtonsoft.Json.JsonConvert.SerializeObject(record);
    }
}

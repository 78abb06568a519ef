using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.Threading;
using Entries;
using VCLib;
using VCLib.Common;
using VCLib.Entities;

namespace Processing
{
    /// <summary>What the holders do alike at their start and stop, and their own process list.</summary>
    public static class CommonMethods
    {
        public static void OnHolderStart(ProcessHolderBase holder) => Log.FormattedTrace((holder.Name ?? holder.GetType().Name) + ": запущен");

        public static void OnHolderStop(ProcessHolderBase holder) => Log.FormattedTrace((holder.Name ?? holder.GetType().Name) + ": остановлен");

        /// <summary>The processes every holder takes part in: none of its own.</summary>
        public static List<ProcessDescriptor> GetProcessDefinitions(ProcessHolderBase holder) => new List<ProcessDescriptor>();
    }

    /// <summary>The settings and keys of the holders' records.</summary>
    public static class MetadataCommonMethods
    {
        /// <summary>A setting the holder needs (appSettings), or null.</summary>
        public static string GetVitalSetting(ProcessHolderBase holder, string name) => ConfigurationManager.AppSettings[name];

        public static Guid GetGuid(DataRecord record) => (Guid)record.Key;
    }

    /// <summary>Work done on the thread pool, outside the process that queues it (its database session does not go with it).</summary>
    public static class ThreadPoolExecutionContext
    {
        public static void QueueUserWorkItem(Action work) => ThreadPool.UnsafeQueueUserWorkItem(_ => work(), null);
    }

    public static class Constants
    {
        public const string MainLoggerName = "Main";
    }

    /// <summary>Writes an exception to a log, with what was being done and the key of the object.</summary>
    public static class CommonExceptionLogger
    {
        public static void LogException(Logger logger, object source, string message, object key, Exception exception)
        {
            logger.LogException(message + " (" + key + "): " + exception, Convert.ToString(source ?? "server"));
        }
    }
}

namespace VCLib
{
    /// <summary>The server's log by name: errors go to <see cref="Logger"/>, traces to the trace listeners.</summary>
    public static class Log
    {
        public static void Error(string format, params object[] args) => Logger.Instance.LogError(string.Format(format, args));

        public static void FormattedTrace(string message) => Trace.WriteLine(message);

        public static Log.Named GetLogger(string name) => new Named(name);

        public sealed class Named
        {
            internal Named(string name)
            {
                Name = name;
            }

            public string Name { get; }
            /// <summary>The logger the lines of this name go to.</summary>
            public Logger CurrentIFormattedLogger => Logger.Instance;
        }
    }
}

using System;
using System.Diagnostics;

namespace VCLib.Common
{
    /// <summary>The server's log: its lines go to the trace listeners, the console's error stream among them.</summary>
    public class Logger
    {
        public static readonly Logger Instance = new Logger();

        static Logger()
        {
            Trace.Listeners.Add(new ConsoleTraceListener(true));
        }

        public void LogError(string message)
        {
            Trace.TraceError(message);
        }

        /// <param name="message">the error, with its exception</param>
        /// <param name="source">who logs it</param>
        public void LogException(string message, string source)
        {
            Trace.TraceError(source + ": " + message);
        }
    }
}

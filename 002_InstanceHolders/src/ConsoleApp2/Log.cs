/*
 * Sends information messages stamped with the local time to a shared ILogger once SetLogger has
 * supplied one; until then, or after it is given null, it writes them to the console with a type
 * prefix.
 */
using System;
using Microsoft.Extensions.Logging;

namespace App.Logging
{
    public static class LogHelper
    {
        /// <summary>
        /// Shared by all callers; null selects the console fallback.
        /// </summary>
        private static ILogger logger;

        public static void SetLogger(ILogger logger)
        {
            LogHelper.logger = logger;
        }

        public static void LogInformation(string message)
        {
            if (logger != null)
                logger.LogInformation(string.Format("{1:HH:mm:ss.fff}: {0}", message, DateTime.Now));
            else
                write_log(message, null, "information");
        }

        public static void LogInformation(string message, string args)
        {
            if (logger != null)
                logger.LogInformation(string.Format("{1:HH:mm:ss.fff}: {0}", message, DateTime.Now), args);
            else
                write_log(message, args, "information");
        }

        private static void write_log(string message, string args, string type)
        {
            // Any console failure is swallowed, so logging never throws to the caller.
            try
            {
                // The built line is itself used as a format string, so a "{0}" inside message is
                // filled with args, e.g. "information: 14:05:09.123: started".
                Console.WriteLine(string.Format("{2}: {1:HH:mm:ss.fff}: {0}", message, DateTime.Now, type), args);
                Console.Out.Flush();
            }
            catch
            {
            }
        }
    }
}
